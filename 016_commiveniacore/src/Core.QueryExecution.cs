using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.ComponentModel;
using com.mivenia.cmdline.parser;
using com.mivenia.core.query;
using com.mivenia.framework.common;
using com.mivenia.framework.common.logging;
using Microsoft.Win32;

namespace com.mivenia.core
{
	/// <summary>
	/// This class provides capabilities to prepare the mivenia database and perform db-queries with pixin
	/// </summary>
	public partial class Core
	{
        /// <summary>
        /// Count of double name originals
        /// </summary>
        public static int AnzahlDoppelteOriginalDateinamen
        {
            get
            {
                using (LogManager.GetTracer(Logger))
                {
                    int cnt = 0;

                    // Do the job
                    try
                    {
                        _getCountOrigfilenameDuplicateInMarks(ref cnt);
                    }
                    catch (Exception e)
                    {
                        Logger.Error("Problem bei _getCountOrigfilenameDuplicateInMarks: " + e.Message);
                    }

                    return cnt;
                }
            }
        }

        public static bool MarkierungenGruppieren()
        {
            using (LogManager.GetTracer(Logger))
            {
                bool ret = false;

                // Do the job
                try
                {
                    ret = (_markierteGruppieren() == 0);
                }
                catch (Exception e)
                {
                    Logger.Error("Problem beim Gruppieren der markierten Objekte: " + e.Message);
                }


                return ret;
            }
        }

        public static void MarkierteBeschriften(string beschreibung, string orte, string personen, string schlagworte, string kategorien, string datum)
		{
            using (LogManager.GetTracer(Logger))
            {
                const string registryTopic = "Software\\VB and VBA Program Settings\\PictureDB\\picdb";

                int webuserVariableOld = RegistryAccessor.HKCUReadInt(registryTopic, AiWebuser);
                string exifVariableOld = RegistryAccessor.HKCUReadString(registryTopic, AiExif);
                string datumVariableOld = RegistryAccessor.HKCUReadString(registryTopic, AiDatum);
                string beschreibungVariableOld = RegistryAccessor.HKCUReadString(registryTopic, AiBeschreibung);
                string kategorienVariableOld = RegistryAccessor.HKCUReadString(registryTopic, AiKategorien);
                string orteVariableOld = RegistryAccessor.HKCUReadString(registryTopic, AiOrte);
                string personenVariableOld = RegistryAccessor.HKCUReadString(registryTopic, AiPersonen);
                string schlagworteVariableOld = RegistryAccessor.HKCUReadString(registryTopic, AiSchlagworte);

                RegistryAccessor.HKCUWrite(registryTopic, AiWebuser, 0);
                RegistryAccessor.HKCUWrite(registryTopic, AiExif, "ja");
                RegistryAccessor.HKCUWrite(registryTopic, AiDatum, datum);
                RegistryAccessor.HKCUWrite(registryTopic, AiBeschreibung, beschreibung);
                RegistryAccessor.HKCUWrite(registryTopic, AiKategorien, kategorien);
                RegistryAccessor.HKCUWrite(registryTopic, AiOrte, orte);
                RegistryAccessor.HKCUWrite(registryTopic, AiPersonen, personen);
                RegistryAccessor.HKCUWrite(registryTopic, AiSchlagworte, schlagworte);

                _markierteBeschriften();

                RegistryAccessor.HKCUWrite(registryTopic, AiWebuser, webuserVariableOld);
                RegistryAccessor.HKCUWrite(registryTopic, AiExif, exifVariableOld);
                RegistryAccessor.HKCUWrite(registryTopic, AiDatum, datumVariableOld);
                RegistryAccessor.HKCUWrite(registryTopic, AiBeschreibung, beschreibungVariableOld);
                RegistryAccessor.HKCUWrite(registryTopic, AiKategorien, kategorienVariableOld);
                RegistryAccessor.HKCUWrite(registryTopic, AiOrte, orteVariableOld);
                RegistryAccessor.HKCUWrite(registryTopic, AiPersonen, personenVariableOld);
                RegistryAccessor.HKCUWrite(registryTopic, AiSchlagworte, schlagworteVariableOld);
            }
		}

		public static bool ThumbnailsErstellen()
		{
            using (LogManager.GetTracer(Logger))
            {
				// Do the job
				try
				{
					return (_make_thumbnails() == 0);
				}
				catch (Exception e)
				{
                    Logger.Error("Problem beim _make_thumbnails: " + e.Message);
				}

				return false;
            }
		}

		/// <summary>
		/// This function uses mivenia to create a Derivate of the current object 
        /// that shall be part of the same group.  Besides the copying of all non
        /// pixin related attributes, keywords and categories can be added.
        /// The derivate will be marked instead of the original.
		/// </summary>
        /// 
        /// <param name="pathImageSource">The path to the selected image</param>
        /// 
        /// <param name="pathImageVariante">Complete path and file name of the new derivate</param>
		/// 
        /// <param name="neueKategorie">optional new category to be added to the derivate</param>
		/// 
        /// <param name="neuesSchlagwort">optional new keyword to be added to the derivate</param>
        /// 
        /// <param name="gruppieren">shall the new derivate be grouped inside mivenia 
        ///     with the original (which shall be marked)</param>
		/// 
        /// <returns>True if the variant is created</returns>
		public static bool ErzeugeVariante(string pathImageSource, string pathImageVariante, string neueKategorie,
                                           string neuesSchlagwort, bool gruppieren)
		{
            using (LogManager.GetTracer(Logger))
            {
				if ( _connectedUserPassword.IsEscaped() )
				{
					Logger.ErrorFormat( "Problem beim Erzeugen einer Variante zu {0} durch mivenia User {1}: Das Windows Passwort des Users enthält ein doppeltes Anführungszeigen (\"). Das ist für diese Funktion leider nicht möglich. Ändern Sie bitte Ihr Passwort und versuchen es erneut.", pathImageSource, _connectedUser);
					return false;
				}

				string keyw="";
				string cat="";
				string loc="";
				string subj="";
				string eztit="";
				string creatr="";
				string dsctit="";
				string attr8="";
				string attr9="";
				string attr10="";
				string attr11="";
				uint attr12=0;
				uint attr13=0;
				string attr14="";
				string attr15="";
				string attr16="";
				string attr17="";
				string attr18="";
				string attr19="";
				string attr20="";
				string attr21="";
				string attr22="";
				string attr23="";
				string attr24="";
				string attr25="";
				string attr26="";
				string attr27="";
				string attr28="";
				string attr29="";
				string attr30="";
				string attr31="";
				string attr32="";
				string attr33="";
				string attr34="";
				string attr35="";
				string attr36="";
				string attr37="";
				uint attr38=0;
				uint attr39=0;
				uint attr40=0;
				uint attr41=0;
				uint attr42=0;
				uint attr43=0;
				uint attr44=0;
				uint attr45=0;
				uint attr46=0;
				uint attr47=0;
				uint attr48=0;
				uint attr49=0;
				uint attr50=0;
				bool attr51=false;
				bool attr52=false;

				string miveniaArgument = string.Empty;

				if (GetImgAttr(pathImageSource, ref keyw, ref cat, ref loc, ref subj, ref eztit, ref creatr, ref dsctit,
							   ref attr8, ref attr9, ref attr10, ref attr11, ref attr12, ref attr13, ref attr14,
							   ref attr15, ref attr16, ref attr17, ref attr18, ref attr19, ref attr20, ref attr21,
							   ref attr22, ref attr23, ref attr24, ref attr25, ref attr26, ref attr27, ref attr28,
							   ref attr29, ref attr30, ref attr31, ref attr32, ref attr33, ref attr34, ref attr35,
							   ref attr36, ref attr37, ref attr38, ref attr39, ref attr40, ref attr41, ref attr42,
							   ref attr43, ref attr44, ref attr45, ref attr46, ref attr47, ref attr48, ref attr49,
							   ref attr50, ref attr51, ref attr52) == 0)
				{
					if(gruppieren)
					{
						MarkierungenEntfernen();
						Bildmarkieren(pathImageSource, true);
					}
					
					// Wenn ein neues Schlagwort mit gegeben wird
					if(!string.IsNullOrEmpty(neuesSchlagwort))
					{
						if( string.IsNullOrEmpty(keyw))
						{
							keyw = neuesSchlagwort;
						}
						else
						{
							keyw = keyw + "," + neuesSchlagwort;
						}
					}

					// Wenn eine neue Kategorie mit gegeben wird
					if(!string.IsNullOrEmpty(neueKategorie))
					{
						if (string.IsNullOrEmpty(cat))
						{
							cat = neueKategorie;
						}
						else
						{
							cat = cat + "," + neueKategorie;
						}
					}

					miveniaArgument = "-f " + QuoteArgument(pathImageVariante);

					if (!string.IsNullOrEmpty(keyw))
					{
						miveniaArgument += " -s " + QuoteArgument(keyw);
					}

					if (!string.IsNullOrEmpty(cat))
					{
						miveniaArgument += " -k " + QuoteArgument(cat);
					}

					if (!string.IsNullOrEmpty(subj))
					{
						miveniaArgument += " -p " + QuoteArgument(subj);
					}

					if (!string.IsNullOrEmpty(loc))
					{
						miveniaArgument += " -o " + QuoteArgument(loc);
					}

					if (!string.IsNullOrEmpty(creatr))
					{
						miveniaArgument += " -t " + QuoteArgument(creatr);
					}

					if (!string.IsNullOrEmpty(eztit))
					{
						miveniaArgument += " -d " + QuoteArgument(eztit);
					}

					if (!string.IsNullOrEmpty(dsctit))
					{
						miveniaArgument += " -c " + QuoteArgument(dsctit);
					}

					if (gruppieren)
					{
						miveniaArgument += " -m ";
					}

					System.Diagnostics.Process mivenia = System.Diagnostics.Process.Start(
						new ProcessStartInfo(
							PixinProgramPath,
							" -U " + _connectedUser + " -P \"" + _connectedUserPassword + "\" -q y -T " + miveniaArgument) { WindowStyle = ProcessWindowStyle.Hidden});

					mivenia.WaitForExit();

					if(mivenia.ExitCode == 0)
					{
						Logger.Info("Variante erstellt " + pathImageSource);

						if(gruppieren)
						{
							Logger.Info("Variante gruppiert");
							MarkierungenGruppieren();
						}
					
						MarkierungenEntfernen();

						return true;
					}
				}

                Logger.ErrorFormat("Problem beim Erzeugen einer Variante zu {0} Kommando: {1} User {2} ", pathImageSource, miveniaArgument, _connectedUser);
                
                return false;
            }
		}

		/// <summary>
		/// Setzt einen Wert als einzelnes, in Anführungszeichen gesetztes Kommandozeilenargument
		/// </summary>
		private static string QuoteArgument(string value)
		{
			var sb = new StringBuilder("\"");
			int backslashes = 0;
			foreach (char c in value ?? string.Empty)
			{
				if (c == '\\')
				{
					backslashes++;
					continue;
				}
				sb.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
				backslashes = 0;
				sb.Append(c);
			}
			sb.Append('\\', backslashes * 2);
			sb.Append('"');
			return sb.ToString();
		}

		#region Ausgewählte Bilder ins Arbeitsverzeichnis kopieren

        /// <summary>
        /// Dies ist der Event-Callback, keine Funktion zum direkten Aufruf. 
        /// Wird aufgerufen, wenn CopyMarkedImagesToWorkingDirectoryWorker fertig ist.
        /// Teilt der Anwendung mit, dass die Worker-Funktion abgeschlossen wurde.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void CopyMarkedImagesToWorkingDirectoryCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                OnAssetCopyFinished(_returnValue);
            }
        }

        /// <summary>
        /// ermittelt ob es sich nicht um ein Bildformat handelt, das mit .NET erzeugt wird 
        /// (pdf versteht .NET z.B. nicht ---> es wird immer gesapart ohne Vorschaubild)
        /// </summary>
        /// <param name="path"></param>
        /// <returns>true bei nicht unterstütztem Format</returns>
        private static bool IsSpecialFormat(string path)
        {
            string keyw = "";
            string cat = "";
            string loc = "";
            string subj = "";
            string eztit = "";
            string creatr = "";
            string dsctit = "";
            string attr8 = "";
            string attr9 = "";
            string attr10 = "";
            string attr11 = "";
            uint attr12 = 0;
            uint attr13 = 0;
            string attr14 = "";
            string attr15 = "";
            string attr16 = "";
            string attr17 = "";
            string attr18 = "";
            string attr19 = "";
            string attr20 = "";
            string attr21 = "";
            string attr22 = "";
            string attr23 = "";
            string attr24 = "";
            string attr25 = "";
            string attr26 = "";
            string attr27 = "";
            string attr28 = "";
            string attr29 = "";
            string attr30 = "";
            string attr31 = "";
            string attr32 = "";
            string attr33 = "";
            string attr34 = "";
            string attr35 = "";
            string attr36 = "";
            string attr37 = "";
            uint attr38 = 0;
            uint attr39 = 0;
            uint attr40 = 0;
            uint attr41 = 0;
            uint attr42 = 0;
            uint attr43 = 0;
            uint attr44 = 0;
            uint attr45 = 0;
            uint attr46 = 0;
            uint attr47 = 0;
            uint attr48 = 0;
            uint attr49 = 0;
            uint attr50 = 0;
            bool attr51 = false;
            bool attr52 = false;

            if (GetImgAttr(path, ref keyw, ref cat, ref loc, ref subj, ref eztit, ref creatr, ref dsctit,
                           ref attr8, ref attr9, ref attr10, ref attr11, ref attr12, ref attr13, ref attr14,
                           ref attr15, ref attr16, ref attr17, ref attr18, ref attr19, ref attr20, ref attr21,
                           ref attr22, ref attr23, ref attr24, ref attr25, ref attr26, ref attr27, ref attr28,
                           ref attr29, ref attr30, ref attr31, ref attr32, ref attr33, ref attr34, ref attr35,
                           ref attr36, ref attr37, ref attr38, ref attr39, ref attr40, ref attr41, ref attr42,
                           ref attr43, ref attr44, ref attr45, ref attr46, ref attr47, ref attr48, ref attr49,
                           ref attr50, ref attr51, ref attr52) == 0)
            {
                if (attr50 != 0)
                {
                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// Dies ist die Worker-Function des Hintergrundprozesses. Alle CopyMarkedImagesToWorkingDirectory laufen im Hintergrund ab!
        /// Bekommt keine direkten Parameter, sondern arbeitet mit den bekannten globalen Variablen (siehe CopyMarkedImagesToWorkingDirectory)
        /// Jedes Ergebnis wird von OnAssetCopied verarbeitet.
        /// Bei Abarbeitungsende wird OnAssetCopyFinished aufgerufen
        /// </summary>
        /// <param name="sender">Der Event-Auslöser</param>
        /// <param name="e"></param>
        private static void CopyMarkedImagesToWorkingDirectoryWorker(object sender, DoWorkEventArgs e)
        {
            using (LogManager.GetTracer(Logger))
            {
                // Store the workingDir - may be changed before the background work has been finished!!!
                string workingDir = Arbeitsverzeichnis;

                int    ret_marked_objects = 0;
                int    count_marked_objects = 0;
                int    count_all_processed_objects = 0;
                string pathImageSource = "";

                int count_imgs_copied = 0;

                bool abort = false;

                // Fast search until all marks are processed
                do
                {
                    SelectMarked(count_all_processed_objects, ref ret_marked_objects, ref count_marked_objects, ref pathImageSource);
                    count_all_processed_objects++;

                    if (count_all_processed_objects == 1)
                    {
                        OnAssetsFound(count_marked_objects);
                        if (count_marked_objects == 0)
                        {
                            Logger.Error("Es sind keine Objekte markiert.");
                            _returnValue = false;
                            return;
                        }
                        if (count_marked_objects > _maxCountImages)
                        {
                            Logger.ErrorFormat("Es sind {0} Objekte markiert, zulässig aber nur {1}.",
                                               count_marked_objects, _maxCountImages);
                            _returnValue = false;
                            return;
                        }

                        //Clear only one time and only then some new images copied could be transfered.
                        if (_clearWorkingDirBefore && !ArbeitsverzeichnisLeeren())
                        {
                            Logger.ErrorFormat("Arbeitsverzeichnis {0} konnte nicht geleert werden.", workingDir);
                            _returnValue = false;
                            return;
                        }
                    }

                    //Create the complete path of the thumbnail and check, if it exists. It might not exist for example for pdf-files
                    string pathThumbSource = DiskInspector.GetFileNameWithoutPathAndExtension(pathImageSource);
                    string pathThumbTarget = Path.Combine(workingDir, "t" + pathThumbSource);
                    if (IsSpecialFormat(pathImageSource))
                    {
                        // Im Arbeitsverzeichnis evtl. vorhandenes, ungültiges Thumbnail löschen, 
                        // damit die unvollständige Bildinfo (ohne Vorschau) des Hintergrundworkers 
                        // gleich durch die vollständige Bildinfo für den Übergabeworker ersetzt wird
                        DiskInspector.DeleteFile(pathThumbTarget);

                        Logger.InfoFormat("markiertes Objekt {0} übersprungen (kein Bild)", pathThumbTarget);
                        continue;
                    }
                    
                    if (count_all_processed_objects == 1 && _clearWorkingDirBefore)
                    {
                        //Reset the marking to its first item
                        SelectMarked(0, ref ret_marked_objects, ref count_marked_objects, ref pathImageSource);
                    }

                    if (!GetAsset(pathImageSource, false))
                    {
                        Logger.ErrorFormat("Konnte Bild {0} nicht ins Arbeitsverzeichnis {1} kopieren.",
                                           pathImageSource, workingDir);
                        _returnValue = false;
                        return;
                    }

                    if (!File.Exists(pathThumbTarget))
                    {
                        Logger.WarnFormat("Thumbnail {0} wurde nicht gefunden.", pathThumbTarget);
                        _returnValue = false;
                        return;
                    }

                    if (!File.Exists(pathImageSource))
                    {
                        Logger.ErrorFormat("Bild {0} wurde nicht gefunden.", pathImageSource);
                        _returnValue = false;
                        return;
                    }

                    if (!OnAssetCopied(pathImageSource, pathThumbTarget, ref abort))
                    {
                        Logger.Info("Abbruch durch User.");
                        (sender as BackgroundWorker)?.CancelAsync();
                        _returnValue = false;
                        return;
                    }

                    count_imgs_copied++;
                } while (ret_marked_objects == 0 && count_marked_objects > 0 && !abort);

                if (count_imgs_copied == 0)
                {
                    Logger.Info("Aktuell ist kein Bild markiert.");
                    _returnValue = false;
                    return;
                }

                Logger.InfoFormat("Es wurden {0} Bilder kopiert, es sind {1} Objekte markiert.",
                                  count_imgs_copied, count_marked_objects);
            }

            _returnValue = true;
        }

		/// <summary>
		/// Kopiert die markierten Bilder ins Arbeitsverzeichnis. (keine Videos, ppt, pps etc.)
		/// Übergibt die Bilder einzeln an OnAssetCopied
		/// Abbruch nach OnAssetCopied ist möglich, in diesem Callback muss der Dateiname ggf. angepasst werden, da die letze Datei im Dialog als aktuell angezeigt wird
		/// </summary>
        /// <param name="maxCountImages"></param>
        /// <param name="clearWorkingDirBefore"></param>
		public static void CopyMarkedImagesToWorkingDirectory(int maxCountImages, bool clearWorkingDirBefore)
		{
            using (LogManager.GetTracer(Logger))
            {
				BackgroundWorker backgroundWorker = new BackgroundWorker();
				backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(CopyMarkedImagesToWorkingDirectoryCompleted);
				backgroundWorker.DoWork += new DoWorkEventHandler(CopyMarkedImagesToWorkingDirectoryWorker);
				backgroundWorker.WorkerSupportsCancellation = true;
				backgroundWorker.WorkerReportsProgress = true;

				_maxCountImages = maxCountImages;
				_clearWorkingDirBefore = clearWorkingDirBefore;

				backgroundWorker.RunWorkerAsync();

				// Feedback is handled via Events
            }
		}
		#endregion

		#region Externe Suchergebnisse an die Anwendung übergeben

		/// <summary>
		/// Ermittelt die Anzahl an Ergebnissen aus die Abfrage "nice or old and search in writable"
		/// </summary>
		public static long AnzahlErgebnisseSchnellsuche
		{
			get 
			{
                using (LogManager.GetTracer(Logger))
                {
                    long RetVal = 0;
					
					try
					{
						_getCountResultsOfQuery(ref RetVal);
					}
					catch(Exception e)
					{
						Logger.Warn("Fehler bei AnzahlErgebnisseSchnellsuche: " + e.Message);
					}

					return RetVal;
				}
			}
		}

		/// <summary>
		/// Entfernt die Ergebnisse der schnellsuche "nice or old and search in writable"
		/// </summary>
		/// <returns></returns>
        private static bool QueryResultsEntfernen()
		{
            using (LogManager.GetTracer(Logger))
            {
				bool ret = false;
				
				try
				{
					ret = (_clearTempMarks() == 0);
				}
				catch(Exception e)
				{
					Logger.Warn("Fehler bei QueryResultsEntfernen: " + e.Message);
				}

	            return ret;
            }
		}

		public static bool ExecuteQuery(out UInt32 countResults, string queryString, params object[] parameters)
		{
            using (LogManager.GetTracer(Logger))
            {
                countResults = 0;

				if ( !IsDbConnected )
				{
					Logger.Error("Fehler beim Ausführen einer individuellen Abfrage: Es besteht noch keine Verbindung zur Datenbank");
					return false;
				}

				if (!QueryResultsEntfernen())
				{
					// Sollte nie auftreten	
					Logger.Error("Fehler beim Ausführen einer individuellen Abfrage: Entfernen der vorigen Ergebnisse fehlgeschlagen");
					return false;
				}

				// 9 Parameter sind maximal möglich
				if (parameters.Length > 9)
				{
					Logger.Error("Fehler beim Ausführen einer individuellen Abfrage: Es dürfen maximal 9 Parameter verwendet werden! Angegeben wurden " + parameters.Length);
					return false;
				}

				//Alle Parameter müssen als String übergeben werden
				if (parameters.Length > 0 )
				{
					try
					{
						foreach (string param in parameters)
						{}
					}
					catch( Exception e )
					{
						Logger.ErrorFormat("Queryparameter müssen als String übergeben werden, Fehler: {0}", e.Message);
						return false;
					}
				}
	
				if (!File.Exists(QueryPath))
				{
					Logger.ErrorFormat("Fehler beim Ausführen einer individuellen Abfrage: mivenia Query {0} existiert nicht.", QueryPath);
					return false;
				}

				LatestQuery = queryString;
			
				//467_Query_Kommandozeile_pql_Fehler_bei_' enthalten
				var QueryCommand = new List<string> { "-U", _connectedUser, "-P", _connectedUserPassword, "-X", "-x", "-A", "-S", queryString };

				// Die Query-Parameter durchgehen und ggf. QueryCommand ergänzen
				string parameterList = " ";

				// Die Query-Parameter durchgehen und ggf. QueryCommand ergänzen
				if (parameters.Length > 0 )
				{
					int parameterCounter = 1;;
					foreach (string param in parameters)
					{
						string parameterNumberString = parameterCounter.ToString(CultureInfo.InvariantCulture).Trim();

						//LatestQuery muss noch um Parameterwerte ergänzt werden
						LatestQuery = LatestQuery.Replace("$" + parameterNumberString, param);

						parameterList += " -" + parameterNumberString + " " + "\"" + param + "\"";
						parameterList = parameterList.Trim();
						QueryCommand.Add("-" + parameterNumberString);
						QueryCommand.Add(param);
						parameterCounter = parameterCounter+1;
					}
				}

				//Zuerst einen Gewöhnlichen Debug-Text, ohne Parameter
				Logger.DebugFormat("Führe mivenia Query für eine individuelle Abfrage aus: DB User: {0}, DB Passwort: {1}, PQL Abfrage: {2}, Parameter: {3}", 
				                   _connectedUser, 
				                   "*** wird nicht geloggt ***", 
				                   queryString, 
				                   parameterList);

				QueryCmdLineOptions queryCmdLineOptions = new QueryCmdLineOptions();
				var cmdLineParser = new CommandLineParser(new CommandLineParserSettings(Console.Error));
				string[] QueryArgs = QueryCommand.ToArray();
				
				if (cmdLineParser.ParseArguments(QueryArgs, queryCmdLineOptions))
				{
					QueryConsole queryConsole = new QueryConsole(queryCmdLineOptions);

					queryConsole.Run();
				}

				long cnt = 0;
				int  ret = _getCountResultsOfQuery(ref cnt);
				if (ret == 0)
				{
                    countResults = (uint)cnt;

                    Logger.InfoFormat("Es wurden {0} Objekte gefunden.", countResults);

					return true;
				}

                LatestQuery = string.Empty;

                return false;
			}
		}

        //--------------------------------
		// Funktionen um Reports zu erzeugen
		//

		/// <summary>
		/// Erzeugen von einfachen Reports auf Basis von mivenia Queries
		/// </summary>
		/// <param name="maxResults">Maximale Anzahl an Ergebnissen im Report 
		///		( maxResults = 0: alle möglichen Ergebnisse werden zurückgegeben</param>
		/// <param name="countColumns"></param>
		/// <param name="queryString">mivenia Query</param>
		/// <param name="parameters">Parameter für Platzhalter in der Query (pql)</param>
		/// <returns>Jede Spalte aus der Datenbank steht in einer List<string> und alle Spalten in einer List<List<string>></returns>
        public static List<List<string>> ExecuteQueryReport(int maxResults, int countColumns, string queryString, params object[] parameters)
        {
            using (LogManager.GetTracer(Logger))
            {
                using (LorneRaSemaphore semaphore = LorneRaSemaphore.Access("ExecuteQueryReport 3"))
				{
					if ( !IsDbConnected )
					{
						Logger.Error("Fehler beim Ausführen einer individuellen Abfrage (Report): Es besteht keine Verbindung zur Datenbank");
						return null;
					}

					if (!QueryResultsEntfernen())
					{
						// Sollte nie auftreten	
						Logger.Error("Fehler beim Ausführen einer individuellen Abfrage (Report): Entfernen der vorigen Ergebnisse fehlgeschlagen");
						return null;
					}

					// 9 Parameter sind maximal möglich
					if (parameters.Length > 9)
					{
						Logger.Error("Fehler beim Ausführen einer individuellen Abfrage (Report): Es dürfen maximal 9 Parameter verwendet werden, angegeben wurden " + parameters.Length);
						return null;
					}

					// Wir wollen mindestens eine Spalte
					if ( countColumns < 1 )
					{
						Logger.Error("Fehler beim Ausführen einer individuellen Abfrage (Report): Es muss mindestens eine Spalte erwartet werden, angegeben wurde: " + countColumns.ToString(CultureInfo.InvariantCulture));
						return null;
					}

					if (!File.Exists(QueryPath))
					{
						Logger.ErrorFormat("Fehler beim Ausführen einer individuellen Abfrage (Report): mivenia Query {0} existiert nicht.", QueryPath);
						return null;
					}

					// Wenn aus vorigem Zugriff die Datei noch vorhanden ist, dann löschen
					if (File.Exists(QueryResultsfilename))
					{
						try
						{
							File.Delete(QueryResultsfilename);
						}
						catch (Exception e)
						{
							Logger.ErrorFormat("Fehler beim Zugriff auf die Datei {0}: Fehlermeldung:{1}", QueryResultsfilename, e.Message);
							return null;
						}
					}

					//467_Query_Kommandozeile_pql_Fehler_bei_' enthalten
					var QueryCommand = new List<string> { "-U", _connectedUser, "-P", _connectedUserPassword, "-X", "-x", "-A", "-S", queryString };

					// Die Query-Parameter durchgehen und ggf. QueryCommand ergänzen
					string parameterList = " ";

					if (parameters.Length > 0)
					{
						int parameterCounter = 1;
						foreach (object param in parameters)
						{
							parameterList += " -" + parameterCounter.ToString(CultureInfo.InvariantCulture).Trim() + " " + "\"" + param + "\"";
							parameterList = parameterList.Trim();
							QueryCommand.Add("-" + parameterCounter.ToString(CultureInfo.InvariantCulture));
							QueryCommand.Add(Convert.ToString(param));
							parameterCounter = parameterCounter+1;
						}
					}

					//Zuerst einen Gewöhnlichen Debug-Text, ohne Parameter
					Logger.DebugFormat("Führe mivenia Query Report aus: DB User: {0}, DB Passwort: {1}, PQL Abfrage: {2}, Parameter: {3}", 
					                   _connectedUser, 
					                   "*** wird nicht geloggt ***", 
					                   queryString, 
					                   parameterList);

					var queryCmdLineOptions = new QueryCmdLineOptions();
					var cmdLineParser = new CommandLineParser(new CommandLineParserSettings(Console.Error));
					string[] QueryArgs = QueryCommand.ToArray();

					if (cmdLineParser.ParseArguments(QueryArgs, queryCmdLineOptions))
					{
						var queryConsole = new QueryConsole(queryCmdLineOptions);

						queryConsole.Run();
					}

					var solution = new List<List<string>>();

					if (!File.Exists(QueryResultsfilename))
					{
						// Das Ergebnis ist eine leere Liste
						return solution;
					}

					// Für jede zu erwartende Spalte eine eigene Liste anlegen und rein packen
					for (int i = 0; i < countColumns; i++)
					{
						solution.Add(new List<string>());
					}

					// Jetzt in der Datei nach Ergebnissen schauen
					string text = string.Empty;
					int count = 0;
					using (var results = new StreamReader(QueryResultsfilename, Encoding.Default))
					{
						string line;

						while ((line = results.ReadLine()) != null)
						{
							// Count all read lines to know the line number
							count++;

							// pixin wirft manchmal einen Fehler, der in die Ergebnis-Datei geschrieben wird, anstelle von dem Ergebnis. Die Query wird danach aber trotzdem komplett ausgefuehrt.
							// Die Fehlermeldungen beziehen sich auf die aktuelle Datenbankversion vs. die verwendete PiXin-Version. Obwohl offensichtlich eine andere Datenbankversion verwendet wird als erwartet, kann die Query ganz normal durchgefuehrt werden.
							if (count == 1 && line.StartsWith("Fehler") || line.StartsWith("Error") || !string.IsNullOrEmpty(text))
							{
								text += line;
							}

							if (count > 2) // Erste Zeile ist die Überschrift (Bereichsname, Name) und zweite Zeile sind die Überschriften der Spalte (ID, Wert) und die Ergebnisdaten die 3. Zeile ist
							{
								if (maxResults > 0 )
								{
									//Wenn es schon genug Zeilen gibt, dann stop '+3', weil im Report nur echte Daten relevant sind
									if (count > (maxResults + 3))
									{
										continue;
									}
								}


								// uninterpretiertes Original für die Logausgabe behalten
								string originalData = line = line.Trim();

								//Mehrfache Leerzeichen (auch sehr unterschiedliche Anzahl an Leerzeichen) ist ein echtes Trennzeichen. Einfache Leerzeichen dienen nur der Formatierung und sind fuer diese Auswertung uninteressant!!!
								line = Regex.Replace(line, @"\s\s+", "|");
								
								// Wenn die Datenzeilen zu ungültigen oder ungewollten Daten umgesetzt werden sollen, 
								// dann darf das Resultat nicht an den Aufruf zurück gegeben werden.
								// Dafür ist der Fall der totalen Entartung abzufangen.
								if (string.IsNullOrEmpty(line))
								{
									break;
								}

								// Jetzt die Datenelemente splitten
								var elements = line.Split('|');

								// Das Ergebnis muss mindestens countColumns Spalten haben
								if (elements.Length >= countColumns)
								{
									for (int i = 0; i < countColumns; i++)
									{
										solution[i].Add(elements[i].Trim());
									}
								
									// Manchmal sind da aber noch mehr Spalten, dann gibt das nur eine pixin-Projekt-SoftwareWARNING (ist bisher aber ja auch kein Fehler)
									if (elements.Length > countColumns)
									{
										Logger.WarnFormat("Abfrageergebnis hat zu viele Spalten: statt {0} ist {1}: daten: {2}", countColumns, elements.Length, originalData);
									}
								}
								else
								{
									for (int i = 0; i < countColumns; i++)
									{
										solution[i].Add(i > elements.Length-1 ? string.Empty : elements[i].Trim());
									}

									Logger.DebugFormat("Abfrageergebnis hat zu wenig Spalten: statt {0} ist {1}: daten: {2}", countColumns, elements.Length, originalData);
								}
							}	
						}
					}

					if (!string.IsNullOrEmpty(text))
					{
						Logger.WarnFormat("Fehler beim Datenbankzugriff: {0}", text);	
					}

					semaphore.Done();

					return solution;
				}
			}
		}

        /// <summary>
        /// Erzeugen von einfachen Reports auf Basis von mivenia Queries
        /// </summary>
        /// <param name="countColumns"></param>
        /// <param name="queryString">mivenia Query</param>
        /// <param name="parameters">Parameter für Platzhalter in der Query (pql)</param>
        /// <returns>Jede Spalte aus der Datenbank steht in einer List<string> und alle Spalten in einer List<List<string>></returns>
        public static List<List<string>> ExecuteQueryReport(int countColumns, string queryString, params object[] parameters)
        {
            using (LogManager.GetTracer(Logger))
            {
				using (LorneRaSemaphore semaphore = LorneRaSemaphore.Access("ExecuteQueryReport 4"))
				{
					if ( !IsDbConnected )
					{
						Logger.Error("Fehler beim Ausführen einer individuellen Abfrage (Report): Es besteht keine Verbindung zur Datenbank");
						return null;
					}

					if (!QueryResultsEntfernen())
					{
						// Sollte nie auftreten	
						Logger.Error("Fehler beim Ausführen einer individuellen Abfrage (Report): Entfernen der vorigen Ergebnisse fehlgeschlagen");
						return null;
					}

					// 9 Parameter sind maximal möglich
					if (parameters.Length > 9)
					{
						Logger.Error("Fehler beim Ausführen einer individuellen Abfrage (Report): Es dürfen maximal 9 Parameter verwendet werden, angegeben wurden " + parameters.Length);
						return null;
					}

					// Wir wollen mindestens eine Spalte
					if ( countColumns < 1 )
					{
						Logger.Error("Fehler beim Ausführen einer individuellen Abfrage (Report): Es muss mindestens eine Spalte erwartet werden, angegeben wurde: " + countColumns.ToString(CultureInfo.InvariantCulture));
						return null;
					}

					if (!File.Exists(QueryPath))
					{
						Logger.ErrorFormat("Fehler beim Ausführen einer individuellen Abfrage (Report): mivenia Query {0} existiert nicht.", QueryPath);
						return null;
					}

					// Wenn aus vorigem Zugriff die Datei noch vorhanden ist, dann löschen
					if (File.Exists(QueryResultsfilename))
					{
						try
						{
							File.Delete(QueryResultsfilename);
						}
						catch (Exception e)
						{
							Logger.ErrorFormat("Fehler beim Zugriff auf die Datei {0}: Fehlermeldung:{1}", QueryResultsfilename, e.Message);
							return null;
						}
					}

					//467_Query_Kommandozeile_pql_Fehler_bei_' enthalten
					var QueryCommand = new List<string> { "-U", _connectedUser, "-P", _connectedUserPassword, "-X", "-x", "-A", "-S", queryString };

					// Die Query-Parameter durchgehen und ggf. QueryCommand ergänzen
					string parameterList = " ";

					if (parameters.Length > 0)
					{
						int parameterCounter = 1;
						foreach (object param in parameters)
						{
							parameterList += " -" + parameterCounter.ToString(CultureInfo.InvariantCulture).Trim() + " " + "\"" + param + "\"";
							parameterList = parameterList.Trim();
							QueryCommand.Add("-" + parameterCounter.ToString(CultureInfo.InvariantCulture));
							QueryCommand.Add(Convert.ToString(param));
							parameterCounter = parameterCounter+1;
						}
					}

					//Zuerst einen Gewöhnlichen Debug-Text, ohne Parameter
					Logger.DebugFormat("Führe mivenia Query Report aus: DB User: {0}, DB Passwort: {1}, PQL Abfrage: {2}, Parameter: {3}", 
					                   _connectedUser, 
					                   "*** wird nicht geloggt ***", 
					                   queryString, 
					                   parameterList);

					QueryCmdLineOptions queryCmdLineOptions = new QueryCmdLineOptions();
					var cmdLineParser = new CommandLineParser(new CommandLineParserSettings(Console.Error));
					string[] QueryArgs = QueryCommand.ToArray();

					if (cmdLineParser.ParseArguments(QueryArgs, queryCmdLineOptions))
					{
						QueryConsole queryConsole = new QueryConsole(queryCmdLineOptions);

						queryConsole.Run();
					}

					List<List<string>> solution = new List<List<string>>();

					if (!File.Exists(QueryResultsfilename))
					{
						// Das Ergebnis ist eine leere Liste
						return solution;
					}

					// Für jede zu erwartende Spalte eine eigene Liste anlegen und rein packen
					for (int i = 0; i < countColumns; i++)
					{
						solution.Add(new List<string>());
					}

					// Jetzt in der Datei nach Ergebnissen schauen
					int counter = 0;
					using (var results = new StreamReader(QueryResultsfilename, Encoding.Default))
					{
						string line;

						while ( (line = results.ReadLine()) != null )
						{
							counter ++;

							// Erste Zeile ist die Überschrift (Bereichsname, Name) und zweite Zeile sind die Überschriften der Spalte (ID, Wert) und die Ergebnisdaten die 3. Zeile ist
							if (counter > 2)
							{
								// uninterpretiertes Original für die Logausgabe behalten
								string originalData = line = line.Trim();

								//Mehrfache Leerzeichen (auch sehr unterschiedliche Anzahl an Leerzeichen) ist ein echtes Trennzeichen. Einfache Leerzeichen dienen nur der Formatierung und sind fuer diese Auswertung uninteressant!!!
								line = Regex.Replace(line, @"\s\s+", "|");
								
								// Wenn die Datenzeilen zu ungültigen oder ungewollten Daten umgesetzt werden sollen, 
								// dann darf das Resultat nicht an den aufruf zurück gegeben werden.
								// Dafür ist der Fall der totalen Entartung abzufangen.
								if (string.IsNullOrEmpty(line))
								{
									break;
								}

								// Jetzt die Datenelemente splitten
								string[] elements = line.Split('|');

								// Das Ergebnis muss mindestens countColumns Spalten haben
								if (elements.Length >= countColumns)
								{
									for (int i = 0; i < countColumns; i++)
									{
										solution[i].Add(elements[i].Trim());
									}

									// Manchmal sind da aber noch mehr Spalten, dann gibt das nur eine pixin-Projekt-SoftwareWARNING (ist bisher aber ja auch kein Fehler)
									if (elements.Length > countColumns)
									{
										Logger.WarnFormat("Abfrageergebnis hat zu viele Spalten: statt {0} ist {1}: daten: {2}", countColumns, elements.Length, originalData);
									}
								}
								else
								{
									for (int i = 0; i < countColumns; i++)
									{
										solution[i].Add( (i > elements.Length-1) ? string.Empty : elements[i].Trim());
									}

									Logger.DebugFormat("Abfrageergebnis hat zu wenig Spalten: statt {0} ist {1}: daten: {2}", countColumns, elements.Length, originalData);
								}
							}	
						}
					}

					semaphore.Done();

					return solution;
				}
            }
        }
		#endregion
	}
}
