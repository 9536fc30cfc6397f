/*
 * Stand-in for picdb.dll, the archive's native database engine, which can't be had and is not rebuilt.
 * Built with gcc into an ELF shared object named picdb.dll (see Makefile); it exports every entry point
 * that the DllImports in 016 core.cs and 014 miveniaCore.cs declare, as a plain stand-in over an empty
 * database:
 *  - login (WebConnectToDB, WebValidateUserCredentials, loginAppUser): accepted for a non-empty user and
 *    password, refused otherwise;
 *  - licence and credential entry points (Try*License, get*Credentials, the tagging engine edition
 *    check getTaggingEngineVersion, the audit contingent files checkContingentJoker/activateContingent):
 *    always refused;
 *  - existence checks (check*): "not found"; VBgetIf*Server: "no" (a single station);
 *  - everything else: 0 (success); out numbers are set to 0, out strings to "", cursors report their
 *    end with no rows, lorneRaArbitrary writes an empty result file.
 * Parameters marshalled as [MarshalAs(UnmanagedType.AnsiBStr)] ref string (BSTR *) are left untouched:
 * Mono 6.8 throws MarshalDirectiveException before such a call reaches native code.
 */
#include <stdio.h>

#define REFUSED 1       /* the wrappers read any non-zero as "not licensed" / "wrong login" */
#define ANSWER_NO 1     /* check* and VBgetIf*Server: the wrappers read 0 as "yes" (exists / is a server) */
#define Z(p) do { if (p) *(p) = 0; } while (0)
#define E(p) do { if ((p) && *(p)) **(p) = 0; } while (0)

typedef void *BSTR;

static int filled(const char *s) { return s && *s; }

int WebConnectToDB(const char *user, const char *password) { return filled(user) && filled(password) ? 0 : REFUSED; }
int WebValidateUserCredentials(const char *login, const char *password) { return filled(login) && filled(password) ? 0 : REFUSED; }
int loginAppUser(const char *login, const char *pass, BSTR *language, int *ok) { *ok = filled(login) && filled(pass); return 0; }
void ignoreMaxListLen(int ignore) { }

int lorneRaArbitrary(const char *szAnfrage, const char *fileNameResult, long long *resultCount)
{
    FILE *f = fopen(fileNameResult, "w");
    Z(resultCount);
    if (!f) return 1;
    fclose(f);
    return 0;
}

int acceptMyWebUserAlert(const char *login) { return 0; }
int activateDsgvo(int flag) { return 0; }
int activateKIBegriff(const char *keyword) { return 0; }
int addCommentImage(unsigned idImage, const char *comment) { return 0; }
int addSichtbarkeit(const char *name, const char *beschreibung, int color) { return 0; }
int addUser(const char *userLogin) { return 0; }
int AdminClearLogbookBefore(const char *dateBefore, int *wasDeleted) { Z(wasDeleted); return 0; }
int AdminSelectAllImages(int call, int *end, int *rows, char **path) { *end = 1; Z(rows); E(path); return 0; }
int AdminSelectAllRawImages(int call, int *end, int *rows, char **path) { *end = 1; Z(rows); E(path); return 0; }
int AdminSelectAllSpcImages(int call, int *end, int *rows, char **path) { *end = 1; Z(rows); E(path); return 0; }
int annotatemarkedpics(void) { return 0; }
int answerWebUserAlert(const char *login, const char *answer, int veto) { return 0; }
int assignIdVideoAllSichtbarkeit(unsigned idAsset) { return 0; }
int changeKategorie(const char *unterbrgriff, const char *oberbegriff) { return 0; }
int changeOrt(const char *unterbrgriff, const char *oberbegriff) { return 0; }
int changePasswordWebUser(const char *login, const char *passOld, const char *passNew, int *bOk) { Z(bOk); return 0; }
int changeWort(const char *unterbrgriff, const char *oberbegriff) { return 0; }
int checkAssetId(unsigned idAsset, int ignoreVisibilityGroups) { return ANSWER_NO; }
int checkKategorie(const char *asset) { return ANSWER_NO; }
int checkOrt(const char *asset) { return ANSWER_NO; }
int checkPerson(const char *prename, const char *name) { return ANSWER_NO; }
int checkSession(const char *sessionId, int *isAlive) { Z(isAlive); return 0; }
int checkWort(const char *asset) { return ANSWER_NO; }
int CleanupMarkenModelle(void) { return 0; }
int clearAllUserAlerts(void) { return 0; }
int clearAllWebUserAlerts(void) { return 0; }
int clearMarks(void) { return 0; }
int clearTempItems(void) { return 0; }
int clearTempMarks(void) { return 0; }
int clearTmp(void) { return 0; }
int clearUserAlert(const char *login) { return 0; }
int clearWebUserAlert(const char *login) { return 0; }
int commitChanges(void) { return 0; }
int connectDsgvoAgreementBild(unsigned idAgreement, unsigned idBild, unsigned tryit) { return 0; }
int ConnectKategorieKategorie(const char *source, const char *dest, int update) { return 0; }
int ConnectKategorieOrt(const char *source, const char *dest, int update) { return 0; }
int ConnectKategoriePerson(const char *source, const char *dest, int update) { return 0; }
int ConnectKategorieSchlagwort(const char *source, const char *dest, int update) { return 0; }
int ConnectOrtKategorie(const char *source, const char *dest, int update) { return 0; }
int ConnectOrtOrt(const char *source, const char *dest, int update) { return 0; }
int ConnectOrtPerson(const char *source, const char *dest, int update) { return 0; }
int ConnectOrtSchlagwort(const char *source, const char *dest, int update) { return 0; }
int ConnectPersonKategorie(const char *source, const char *dest, int update) { return 0; }
int ConnectPersonOrt(const char *source, const char *dest, int update) { return 0; }
int ConnectPersonPerson(const char *source, const char *dest, int update) { return 0; }
int ConnectPersonSchlagwort(const char *source, const char *dest, int update) { return 0; }
int ConnectSchlagwortKategorie(const char *source, const char *dest, int update) { return 0; }
int ConnectSchlagwortOrt(const char *source, const char *dest, int update) { return 0; }
int ConnectSchlagwortPerson(const char *source, const char *dest, int update) { return 0; }
int ConnectSchlagwortSchlagwort(const char *source, const char *dest, int update) { return 0; }
int countLinks(int *count) { Z(count); return 0; }
int countVideosToBeConvertedForWeb(unsigned *toBeCounted) { Z(toBeCounted); return 0; }
int DBReorg(void) { return 0; }
int DBReorgKategorien(void) { return 0; }
int DBReorgOrte(void) { return 0; }
int DBReorgWorte(void) { return 0; }
int DBRestart(void) { return 0; }
int dbStatus(unsigned *anzahlKategorien, unsigned *anzahlBilder, unsigned *anzahlFotos, unsigned *anzahlDias, unsigned *anzahlKunstwerke, unsigned *anzahlDigitalbilder, unsigned *anzahlPersonen, unsigned *anzahlOrte, unsigned *anzahlSchlagworte, unsigned long long *volumenInMbBilder, unsigned long long *volumenInMbThumbnails, unsigned long long *volumenInMbGesamt, unsigned *anzahlBackupMedienErforderlich) { Z(anzahlKategorien); Z(anzahlBilder); Z(anzahlFotos); Z(anzahlDias); Z(anzahlKunstwerke); Z(anzahlDigitalbilder); Z(anzahlPersonen); Z(anzahlOrte); Z(anzahlSchlagworte); Z(volumenInMbBilder); Z(volumenInMbThumbnails); Z(volumenInMbGesamt); Z(anzahlBackupMedienErforderlich); return 0; }
int deactivateSideCars(int part, int active) { return 0; }
int delDsgvoAgreement(unsigned idBild) { return 0; }
int delDsgvoAgreementSilent(unsigned idBild) { return 0; }
int delDsgvoUrheber(const char *urheber) { return 0; }
int DeleteMarke(const char *marke) { return 0; }
int DeleteModell(const char *modell) { return 0; }
int deleteSetting(const char *user, const char *app, const char *component, const char *setting, int index) { return 0; }
int deleteSonderformat(const char *description) { return 0; }
int deleteUser(const char *userLogin) { return 0; }
int deleteWebSetting(const char *user, const char *app, const char *component, const char *setting, int index) { return 0; }
int deleteWebUser(unsigned idWebUser) { return 0; }
int delKategorie(const char *kategorie) { return 0; }
int delOrt(const char *ort) { return 0; }
int delPerson(const char *technicalName) { return 0; }
int delSchlagwort(const char *wort) { return 0; }
int delSichtbarkeit(const char *name) { return 0; }
int duplicateAsset(unsigned idImage, unsigned *newId) { Z(newId); return 0; }
int duplicateSourceImage(unsigned idImage, unsigned *newId, const char *pathImage) { Z(newId); return 0; }
int duplicateVideo(unsigned idVideo, unsigned *newId, const char *pathVideo) { Z(newId); return 0; }
int DynamicMark(const char *szCommand) { return 0; }
int enterSessionWebUser(const char *sessionId, const char *login, const char *vorname, const char *name, const char *clientIp, int *userId) { Z(userId); return 0; }
int exchangeThumbnail(const char *pathVideo, const char *pathThumb) { return 0; }
int ExifHeader(const char *path, unsigned *blitz, unsigned *farbe, BSTR *marke, BSTR *modell, BSTR *fokus, BSTR *belichtungszeit, BSTR *aufnahmezeit, BSTR *aufnahmedatum, BSTR *brennweite, BSTR *blende, BSTR *iso, BSTR *profil, BSTR *orientierung, BSTR *gps, BSTR *gpsLat, BSTR *gpsLon, BSTR *gpsAlt) { Z(blitz); Z(farbe); return 0; }
int export(int showProgress) { return 0; }
int getADSCredentials(BSTR *credentials) { return REFUSED; }
int getAPPCredentials(BSTR *credentials) { return REFUSED; }
int getAutorList(BSTR *values, const char *prefix) { return 0; }
int getBWV(const char *marke, const char *modell, double *brennweitenVerlaengerung) { Z(brennweitenVerlaengerung); return 0; }
int getCFGCredentials(BSTR *credentials) { return REFUSED; }
int getConnectedBegriffeForKategorie(int *worte, int *kategorien, int *orte, int *personen, const char *kategorie) { Z(worte); Z(kategorien); Z(orte); Z(personen); return 0; }
int getConnectedBegriffeForOrt(int *worte, int *kategorien, int *orte, int *personen, const char *ort) { Z(worte); Z(kategorien); Z(orte); Z(personen); return 0; }
int getConnectedBegriffeForPerson(int *worte, int *kategorien, int *orte, int *personen, const char *person) { Z(worte); Z(kategorien); Z(orte); Z(personen); return 0; }
int getConnectedBegriffeForSchlagwort(int *worte, int *kategorien, int *orte, int *personen, const char *wort) { Z(worte); Z(kategorien); Z(orte); Z(personen); return 0; }
int getConnectedKategorienForKategorie(BSTR *values, const char *quelle) { return 0; }
int getConnectedKategorienForOrt(BSTR *values, const char *quelle) { return 0; }
int getConnectedKategorienForPerson(BSTR *values, const char *quelle) { return 0; }
int getConnectedKategorienForSchlagwort(BSTR *values, const char *quelle) { return 0; }
int getConnectedOrteForKategorie(BSTR *values, const char *quelle) { return 0; }
int getConnectedOrteForOrt(BSTR *values, const char *quelle) { return 0; }
int getConnectedOrteForPerson(BSTR *values, const char *quelle) { return 0; }
int getConnectedOrteForSchlagwort(BSTR *values, const char *quelle) { return 0; }
int getConnectedPersonenForKategorie(BSTR *values, const char *quelle) { return 0; }
int getConnectedPersonenForOrt(BSTR *values, const char *quelle) { return 0; }
int getConnectedPersonenForPerson(BSTR *values, const char *quelle) { return 0; }
int getConnectedPersonenForSchlagwort(BSTR *values, const char *quelle) { return 0; }
int getConnectedWorteForKategorie(BSTR *values, const char *quelle) { return 0; }
int getConnectedWorteForOrt(BSTR *values, const char *quelle) { return 0; }
int getConnectedWorteForPerson(BSTR *values, const char *quelle) { return 0; }
int getConnectedWorteForSchlagwort(BSTR *values, const char *quelle) { return 0; }
int getCountCaseInsensitive(const char *query, unsigned *countResults, int bSchlagworte, int bKategorien, int bOrte, int bBeschreibung, int bDateiname, int bKuenstler, int bVorname, int bNachname, int bAutoren, int bPersonen, int bIptcDaten, int filter) { Z(countResults); return 0; }
int getCountMarked(long long *nCount) { Z(nCount); return 0; }
int getCountOrigfilenameDuplicateInMarks(int *nCount) { Z(nCount); return 0; }
int getCountPicForBegriff(int typ, const char *begriff, const char *vonDatum, const char *bisDatum, int *count) { Z(count); return 0; }
int getCountTMarked(long long *nCount) { Z(nCount); return 0; }
int getDateinamenList(BSTR *values, const char *prefix) { return 0; }
int getDsgvoAgreement(unsigned idAgreement, BSTR *person, BSTR *validFrom, BSTR *validTo, unsigned *store, unsigned *share, unsigned *socialmedia, unsigned *newsletter, unsigned *onlinemedia, unsigned *printmedia, unsigned *intern, unsigned *countImages, BSTR *urheber, BSTR *filename, BSTR *shareComment, BSTR *comment) { Z(store); Z(share); Z(socialmedia); Z(newsletter); Z(onlinemedia); Z(printmedia); Z(intern); Z(countImages); return 0; }
int getDsgvoAgreementImageId(unsigned idAgreement, unsigned *idBild) { Z(idBild); return 0; }
int getDsgvoAgreementList(BSTR *values, const char *prefix) { return 0; }
int getDsgvoCredentials(BSTR *credentials) { return REFUSED; }
int getEffectiveDsgvoAgreement(unsigned idBild, const char *datumStichtag, unsigned *store, unsigned *share, unsigned *socialmedia, unsigned *newsletter, unsigned *onlinemedia, unsigned *printmedia, unsigned *intern, unsigned *coutAgreements, BSTR *shareComment, BSTR *comment) { Z(store); Z(share); Z(socialmedia); Z(newsletter); Z(onlinemedia); Z(printmedia); Z(intern); Z(coutAgreements); return 0; }
int getFavoritenListKategorien(char **ergebnis, const char *datumVon, const char *datumBis, int anzahl) { E(ergebnis); return 0; }
int getFavoritenListOrte(char **ergebnis, const char *datumVon, const char *datumBis, int anzahl) { E(ergebnis); return 0; }
int getFavoritenListPersons(char **ergebnis, const char *datumVon, const char *datumBis, int anzahl) { E(ergebnis); return 0; }
int getFavoritenListWorte(char **ergebnis, const char *datumVon, const char *datumBis, int anzahl) { E(ergebnis); return 0; }
int GetIDsMarked(BSTR *values, const char *prefix) { return 0; }
int getIPTCCoords(unsigned idImage, BSTR *latitude, BSTR *longitude, BSTR *altitude, BSTR *direction) { return 0; }
int getKategoriebaum(BSTR *values, const char *prefix) { return 0; }
int getKategorieID(const char *name, unsigned *id) { Z(id); return 0; }
int getKategorienList(BSTR *values, const char *prefix) { return 0; }
int getKategorienListFlat(BSTR *values, const char *prefix) { return 0; }
int getLocationCoords(const char *locationName, BSTR *centerLatitude, BSTR *centerLongitude, BSTR *centerAltitude, BSTR *northEastLatitude, BSTR *northEastLongitude, BSTR *southWestLatitude, BSTR *southWestLongitude) { return 0; }
int getMarkenList(BSTR *values, const char *prefix) { return 0; }
int getModellList(BSTR *values, const char *prefix) { return 0; }
int getMyWebUserAlert(const char *login, BSTR *alert) { return 0; }
int getOrtbaum(BSTR *values, const char *prefix) { return 0; }
int getOrtID(const char *name, unsigned *id) { Z(id); return 0; }
int getOrtList(BSTR *values, const char *prefix) { return 0; }
int getPersonID(const char *name, unsigned *id) { Z(id); return 0; }
int getPersonList(BSTR *values, const char *prefix) { return 0; }
int getPersonListWithAgreement(BSTR *values, const char *prefix) { return 0; }
int getPic(const char *imagePath, int forceVideoGet) { return 0; }
int getPicAttr(const char *path, BSTR *schlagworte, BSTR *kategorien, BSTR *orte, BSTR *personen, BSTR *datmade, BSTR *text, BSTR *autor, BSTR *kuenstler, BSTR *kunstTitel, BSTR *kunstDatum, BSTR *einfuegeDatum, unsigned *blitz, unsigned *farbe, BSTR *marke, BSTR *modell, BSTR *zeit, BSTR *blende, BSTR *fokus, BSTR *belichtung, BSTR *brennweite, BSTR *extension, BSTR *resolution, BSTR *iptcAutor, BSTR *iptcCaption, BSTR *iptcInfos, BSTR *iptcAutorname, BSTR *iptcTitel, BSTR *iptcRights, BSTR *iptcSource, BSTR *iptcObjectname, BSTR *iptcCity, BSTR *iptcState, BSTR *iptcCounty, BSTR *iptcCode, BSTR *iptcCopyright, BSTR *origfilename, BSTR *iso, unsigned *iptcUrgency, unsigned *bytes, unsigned *id, unsigned *src, unsigned *magAlb, unsigned *diaBild, unsigned *mark, unsigned *order, unsigned *countDoubletten, unsigned *nIdWebuser, unsigned *nIsRaw, unsigned *idGroup, unsigned *isSpecial, unsigned *favorit, unsigned *hasGpsData) { Z(blitz); Z(farbe); Z(iptcUrgency); Z(bytes); Z(id); Z(src); Z(magAlb); Z(diaBild); Z(mark); Z(order); Z(countDoubletten); Z(nIdWebuser); Z(nIsRaw); Z(idGroup); Z(isSpecial); Z(favorit); Z(hasGpsData); return 0; }
int getPicVersion(const char *path, int *version) { Z(version); return 0; }
int getQuellKategorieList(BSTR *values, const char *prefix) { return 0; }
int getQuellOrtList(BSTR *values, const char *prefix) { return 0; }
int getQuellPersonList(BSTR *values, const char *prefix) { return 0; }
int getQuellWortList(BSTR *values, const char *prefix) { return 0; }
int getQuiet(int *typ) { Z(typ); return 0; }
int getSetting(const char *user, const char *app, const char *component, const char *setting, BSTR *data) { return 0; }
int getSettings(const char *user, const char *app, const char *component, const char *setting, int index, BSTR *data, BSTR *selector) { return 0; }
int getSichtbarFuer(int modus, const char *sichtbarkeitsgruppe, int *isSichtbar, unsigned id) { Z(isSichtbar); return 0; }
int getSichtbarkeitBeschreibung(const char *name, char **beschreibung, int *color) { E(beschreibung); Z(color); return 0; }
int getSichtbarkeitList(BSTR *values, const char *prefix) { return 0; }
int getSidecars(const char *path, int *count, char **pathSide1, char **pathSide2, char **sidecarExtension) { Z(count); E(pathSide1); E(pathSide2); E(sidecarExtension); return 0; }
int getSPCType(const char *path, unsigned *type) { Z(type); return 0; }
int getTaggingEngineVersion(BSTR *version, const char *edition, const char *vorname, const char *name, const char *number, const char *key) { return REFUSED; }
int getToplevelKategorie(BSTR *values, const char *prefix) { return 0; }
int getToplevelKategorien(BSTR *values, const char *prefix) { return 0; }
int getToplevelOrt(BSTR *values, const char *prefix) { return 0; }
int getToplevelOrte(BSTR *values, const char *prefix) { return 0; }
int getToplevelWort(BSTR *values, const char *prefix) { return 0; }
int getToplevelWorte(BSTR *values, const char *prefix) { return 0; }
int getTopOrtList(BSTR *values, const char *prefix) { return 0; }
int getTopWortList(BSTR *values, const char *prefix) { return 0; }
int getUrheberList(BSTR *values, const char *prefix) { return 0; }
int getUserAlert(const char *login, int *shown, int *veto, BSTR *answer) { Z(shown); Z(veto); return 0; }
int getUserId(const char *user, int *idUser) { Z(idUser); return 0; }
int getUserList(BSTR *values, const char *prefix) { return 0; }
int getVideoData(unsigned idVideo, BSTR *videoFormat, BSTR *audioFormat, BSTR *duration, BSTR *aspectRatio, BSTR *width, BSTR *height, BSTR *frameCount, BSTR *sampleRate, BSTR *channels, BSTR *channelLayout) { return 0; }
int getVideoPath(const char *nameVideo, char **pathBildverzeichnis) { E(pathBildverzeichnis); return 0; }
int getWebSetting(const char *user, const char *app, const char *component, const char *setting, BSTR *data) { return 0; }
int getWebSettings(const char *user, const char *app, const char *component, const char *setting, int index, BSTR *data, BSTR *selector) { return 0; }
int getWebUserAlert(const char *login, int *shown, int *veto, BSTR *answer) { Z(shown); Z(veto); return 0; }
int getWebUserList(BSTR *values, const char *prefix) { return 0; }
int getWortbaum(BSTR *values, const char *prefix) { return 0; }
int getWortID(const char *name, unsigned *id) { Z(id); return 0; }
int getWortList(BSTR *values, const char *prefix) { return 0; }
int getZugehoerigeKategorienMulti_Datum(char **ergebnis, const char *personen, const char *worte, const char *orte, const char *kategorien, const char *vonDatum, const char *bisDatum) { E(ergebnis); return 0; }
int getZugehoerigeOrteMulti_Datum(char **ergebnis, const char *personen, const char *worte, const char *orte, const char *kategorien, const char *vonDatum, const char *bisDatum) { E(ergebnis); return 0; }
int getZugehoerigePersonenMulti_Datum(char **ergebnis, const char *personen, const char *worte, const char *orte, const char *kategorien, const char *vonDatum, const char *bisDatum) { E(ergebnis); return 0; }
int getZugehoerigeWorteMulti_Datum(char **ergebnis, const char *personen, const char *worte, const char *orte, const char *kategorien, const char *vonDatum, const char *bisDatum) { E(ergebnis); return 0; }
int getZusatzdateien(const char *path, long long *countZusatzdateien, char **pathZusatzdatei1, char **pathZusatzdatei2) { Z(countZusatzdateien); E(pathZusatzdatei1); E(pathZusatzdatei2); return 0; }
int hasCurrentUserRight(const char *recht) { return 0; }
int hasDsgvoAgreementForPersonAndImage(const char *person, unsigned idImage, int *hasIt) { Z(hasIt); return 0; }
int hasUserRight(const char *user, const char *recht) { return 0; }
int ImageIsLocked(unsigned id, int *bIsLocked) { Z(bIsLocked); return 0; }
int import(int showProgress) { return 0; }
int incDownloadWebUser(unsigned id, unsigned idBild, const char *origfilename) { return 0; }
int incUploadWebUser(unsigned id, unsigned idBild, const char *origfilename) { return 0; }
int initAutomoveBegriffe(void) { return 0; }
int insertDsgvoAgreement(const char *name, const char *filename, unsigned *id) { Z(id); return 0; }
int insertDsgvoUrheber(const char *urheber) { return 0; }
int insertKategorie(const char *kategore) { return 0; }
int insertOrt(const char *ort) { return 0; }
int insertPerson(const char *preName, const char *lastName) { return 0; }
int insertWort(const char *schlagwort) { return 0; }
int isLockedUser(const char *login, int *isLocked) { Z(isLocked); return 0; }
int isLockedWebUser(const char *login, int *isLocked) { Z(isLocked); return 0; }
int isLoginUnique(const char *login, int *bUnique) { Z(bUnique); return 0; }
int isNeedChangePwdWebUser(const char *login, int *isToBeChanged) { Z(isToBeChanged); return 0; }
int isPersonDsgvoRelevant(const char *name, unsigned idBild, int *isRelevant) { Z(isRelevant); return 0; }
int isSettingProtected(const char *user, const char *app, const char *component, const char *setting, int *isprotected) { Z(isprotected); return 0; }
int isWebSettingProtected(const char *user, const char *app, const char *component, const char *setting, int *isprotected) { Z(isprotected); return 0; }
int leaveSessionWebUser(int idUserSession) { return 0; }
int lockUser(const char *login, int isLocked) { return 0; }
int lockWebUser(const char *login, int isLocked) { return 0; }
int logbookStatus(long long *countDataSets, BSTR *dateMin, BSTR *dateMax) { Z(countDataSets); return 0; }
int lorneRa(const char *szAnfrage, long long *nCount) { Z(nCount); return 0; }
int make_thumbnails_cockpit(void) { return 0; }
int markAsset(unsigned idAsset, int mark) { return 0; }
int markIdVideoUptoDate(unsigned idAsset, int uptoDate) { return 0; }
int markierteGruppieren(void) { return 0; }
int markPersonDsgvoRelevant(const char *name, unsigned idBild, int isRelevant) { return 0; }
int markUserSettingChanged(const char *username, int flagSet) { return 0; }
int mustChangePWDWebUser(const char *login, int isToBeChanged) { return 0; }
int NachNachnamenSortieren(void) { return 0; }
int picdbm(const char *bild, int mark) { return 0; }
int picdbrnr(unsigned id) { return 0; }
int postUserAlert(const char *login, const char *message) { return 0; }
int postWebUserAlert(const char *login, const char *message) { return 0; }
int prepareMarkedImagesForGeoCoordsCheck(void) { return 0; }
int readSideCars(int part, BSTR *bildExt1, BSTR *sideCarExt1, BSTR *desc1, BSTR *bildExt2, BSTR *sideCarExt2, BSTR *desc2, BSTR *bildExt3, BSTR *sideCarExt3, BSTR *desc3) { return 0; }
int readSonderformate(BSTR *formate, const char *bedingung) { return 0; }
int readWebUser(const char *login, unsigned *id, BSTR *name, BSTR *lastname, BSTR *email, BSTR *password, BSTR *language, BSTR *lastlogin, unsigned *countLogins, int *isAdmin, int *mayDownload, int *mayUpload, int *maySeeIptc, unsigned *countDownloads, unsigned *countUploads) { Z(id); Z(countLogins); Z(isAdmin); Z(mayDownload); Z(mayUpload); Z(maySeeIptc); Z(countDownloads); Z(countUploads); return 0; }
int readWebUserToID(unsigned id, BSTR *login, BSTR *name, BSTR *lastname) { return 0; }
int refreshAutoren(void) { return 0; }
int removeWebsurrogateOfMarkedVideos(void) { return 0; }
int RenameDsgvoUrheber(const char *alt, const char *neu) { return 0; }
int RenameKategorie(const char *alt, const char *neu) { return 0; }
int RenameKeyword(const char *alt, const char *neu) { return 0; }
int RenameOrt(const char *alt, const char *neu) { return 0; }
int RenamePerson(const char *oldName, const char *newName) { return 0; }
int rollbackChanges(void) { return 0; }
int saveBWV(const char *marke, const char *modell, double brennweitenVerlaengerung) { return 0; }
int saveinfos(const char *imageFileName, const char *paiFileName) { return 0; }
int saveWebUser(unsigned *id, const char *login, const char *name, const char *lastname, const char *email, const char *password, const char *language, int isadmin, int mayDownload, int mayUpload, int maySeeIptc, unsigned countDownloads, unsigned countUploads) { Z(id); return 0; }
int SelectMarked(int call, int *end, int *rows, char **path) { *end = 1; Z(rows); E(path); return 0; }
int SelectMarked3(unsigned call, int *end, unsigned *rows, BSTR *path) { *end = 1; Z(rows); return 0; }
int setQuiet(int typ) { return 0; }
int setSichtbarFuer(int modus, const char *sichtbarkeitsgruppe, int isSichtbar, int id) { return 0; }
int setUserRight(const char *user, const char *recht, int hasRight) { return 0; }
int stopAutomoveBegriffe(void) { return 0; }
int storeSideCars(int part, const char *bildExt1, const char *sideCarExt1, const char *desc1, const char *bildExt2, const char *sideCarExt2, const char *desc2, const char *bildExt3, const char *sideCarExt3, const char *desc3) { return 0; }
int storeSonderformat(const char *extension, const char *description, int typ, int isactive) { return 0; }
int synchSettings(void) { return 0; }
int TryADSLicense(const char *vorname, const char *name, const char *number, const char *key1, const char *key2, const char *key3, const char *key4) { return REFUSED; }
int TryAPPLicense(const char *vorname, const char *name, const char *number, const char *key1, const char *key2, const char *key3, const char *key4) { return REFUSED; }
int TryCFGLicense(const char *vorname, const char *name, const char *number, const char *key1, const char *key2, const char *key3, const char *key4) { return REFUSED; }
int TryDsgvoLicense(const char *vorname, const char *name, const char *number, const char *key1, const char *key2, const char *key3, const char *key4) { return REFUSED; }
int checkContingentJoker(const char *path) { return REFUSED; }
int activateContingent(const char *path, int *count) { Z(count); return REFUSED; }
int UnConnectAll(void) { return 0; }
int UnConnectKategorieKategorie(const char *source, const char *dest) { return 0; }
int UnConnectKategorieOrt(const char *source, const char *dest) { return 0; }
int UnConnectKategoriePerson(const char *source, const char *dest) { return 0; }
int UnConnectKategorieSchlagwort(const char *source, const char *dest) { return 0; }
int UnConnectOrtKategorie(const char *source, const char *dest) { return 0; }
int UnConnectOrtOrt(const char *source, const char *dest) { return 0; }
int UnConnectOrtPerson(const char *source, const char *dest) { return 0; }
int UnConnectOrtSchlagwort(const char *source, const char *dest) { return 0; }
int UnConnectPersonKategorie(const char *source, const char *dest) { return 0; }
int UnConnectPersonOrt(const char *source, const char *dest) { return 0; }
int UnConnectPersonPerson(const char *source, const char *dest) { return 0; }
int UnConnectPersonSchlagwort(const char *source, const char *dest) { return 0; }
int UnConnectSchlagwortAllSchlagwort(const char *keyword) { return 0; }
int UnConnectSchlagwortKategorie(const char *source, const char *dest) { return 0; }
int UnConnectSchlagwortOrt(const char *source, const char *dest) { return 0; }
int UnConnectSchlagwortPerson(const char *source, const char *dest) { return 0; }
int UnConnectSchlagwortSchlagwort(const char *source, const char *dest) { return 0; }
int updateDsgvoAgreement(unsigned idAgreement, const char *dateValidFrom, const char *dateValidTo, unsigned store, unsigned share, unsigned socialMedua, unsigned newsletter, unsigned onlineMedia, unsigned printMedia, unsigned intern, const char *urheber, const char *shareComment, const char *comment, unsigned tryIt) { return 0; }
int updateExtensionImage(unsigned idImage, const char *pathImage) { return 0; }
int updateKIBegriffe(int rebuild) { return 0; }
int updateSetting(const char *user, const char *app, const char *component, const char *setting, const char *data) { return 0; }
int updateSettings(const char *user, const char *app, const char *component, const char *selector, const char *setting, int index, const char *data) { return 0; }
int updateVideoSize(unsigned idVideo, const char *pathVideo) { return 0; }
int updateWebSetting(const char *user, const char *app, const char *component, const char *setting, const char *data) { return 0; }
int updateWebSettings(const char *user, const char *app, const char *component, const char *selector, const char *setting, int index, const char *data) { return 0; }
int updSichtbarkeit(const char *name, const char *beschreibung, int color) { return 0; }
int VBgetIfServer(void) { return ANSWER_NO; }
int VBgetIfTerminalServer(void) { return ANSWER_NO; }
int VBgetPicdbCredentials(BSTR *credentials) { return REFUSED; }
int VBgetPicdbVersion(BSTR *szVersion) { return 0; }
int VBgetSchema(BSTR *schema) { return 0; }
int VBTryLicense(const char *vorname, const char *name, const char *number, const char *key1, const char *key2, const char *key3, const char *key4) { return REFUSED; }
int WasAssetUploadedByWebuser(const char *loginWebuser, unsigned idIAsset, int *wasUploadedByWebuser) { Z(wasUploadedByWebuser); return 0; }
int WebgetAssetFileNameList(BSTR *values, const char *prefix, int idWebUser, int idGuest) { return 0; }
int WebgetAutorList(BSTR *values, const char *prefix, int idWebUser, int idGuest) { return 0; }
int WebgetCountCaseInsensitive(int idUserSession, const char *szQuery, int *countResult, int schlagworte, int kategorien, int orte, int beschreibung, int dateiname, int kuenstler, int vorname, int nachname, int autoren, int personen, int iptcdaten, int typeFilter, int idWebUser, int idGuest) { Z(countResult); return 0; }
int WebgetKategoriebaum(BSTR *values, const char *prefix, int idWebUser, int idGuest) { return 0; }
int WebgetKategorienList(BSTR *values, const char *prefix, int idWebUser, int idGuest) { return 0; }
int WebgetKategorienListFlat(BSTR *values, const char *prefix, int idWebUser, int idGuest) { return 0; }
int WebgetOrtbaum(BSTR *values, const char *prefix, int idWebUser, int idGuest) { return 0; }
int WebgetOrtList(BSTR *values, const char *prefix, int idWebUser, int idGuest) { return 0; }
int WebgetOrtListFlat(BSTR *values, const char *prefix, int idWebUser, int idGuest) { return 0; }
int WebgetPersonList(BSTR *values, const char *prefix, int idWebUser, int idGuest) { return 0; }
int WebgetWortbaum(BSTR *values, const char *prefix, int idWebUser, int idGuest) { return 0; }
int WebgetWortList(BSTR *values, const char *prefix, int idWebUser, int idGuest) { return 0; }
int WebgetWortListFlat(BSTR *values, const char *prefix, int idWebUser, int idGuest) { return 0; }
int WebgetZugehoerigeDatenMulti(BSTR *result, const char *personen, const char *schlagworte, const char *orte, const char *kategorien, const char *daten, int idWebUser, int idGuest) { return 0; }
int WebgetZugehoerigeKategorienMulti(BSTR *result, const char *personen, const char *schlagworte, const char *orte, const char *kategorien, const char *daten, int idWebUser, int idGuest) { return 0; }
int WebgetZugehoerigeKategorienMultiTopLevel(BSTR *result, const char *personen, const char *schlagworte, const char *orte, const char *kategorien, const char *daten, int idWebUser, int idGuest) { return 0; }
int WebgetZugehoerigeOrteMulti(BSTR *result, const char *personen, const char *schlagworte, const char *orte, const char *kategorien, const char *daten, int idWebUser, int idGuest) { return 0; }
int WebgetZugehoerigeOrteMultiTopLevel(BSTR *result, const char *personen, const char *schlagworte, const char *orte, const char *kategorien, const char *daten, int idWebUser, int idGuest) { return 0; }
int WebgetZugehoerigePersonenMulti(BSTR *result, const char *personen, const char *schlagworte, const char *orte, const char *kategorien, const char *daten, int idWebUser, int idGuest) { return 0; }
int WebgetZugehoerigeWorteMulti(BSTR *result, const char *personen, const char *schlagworte, const char *orte, const char *kategorien, const char *daten, int idWebUser, int idGuest) { return 0; }
int WebgetZugehoerigeWorteMultiTopLevel(BSTR *result, const char *personen, const char *schlagworte, const char *orte, const char *kategorien, const char *daten, int idWebUser, int idGuest) { return 0; }
int Webpicdbrnr(unsigned id, int idWebuser) { return 0; }
int WebSelectMarked2(int call, const char *idUserSessionAlsString, int *end, unsigned *rows, BSTR *path) { *end = 1; Z(rows); return 0; }
int WebSelectToAutorname(int call, const char *szAutorname, int *end, int *rows, BSTR *path, int idWebUser, int idGuest) { *end = 1; Z(rows); return 0; }
int WebSelectToDynamicSelect(int call, const char *szCmd, int *end, unsigned *rows, BSTR *path, int idWebUser, int idGuest) { *end = 1; Z(rows); return 0; }
int WebSelectToInsDatum(int call, const char *szKw, int *end, int *rows, BSTR *path, int idWebUser, int idGuest) { *end = 1; Z(rows); return 0; }
int WebSetMinimizedBegriffe(int bFlag) { return 0; }
int WebTempMarkCaseInsensitive(int idUserSession, const char *szQuery, int schlagworte, int kategorien, int orte, int beschreibung, int dateiname, int kuenstler, int vorname, int nachname, int autoren, int personen, int iptcdaten, int typeFilter, int idWebUser, int idGuest) { return 0; }
int WebUnConnectFromDB(void) { return 0; }
int WebUpdatePic(const char *command, unsigned id) { return 0; }
int WebUserClearCart(unsigned id) { return 0; }
int WebUserClearSessions(unsigned id) { return 0; }
int writeSetting(const char *user, const char *app, const char *component, const char *setting, int isProtected, const char *data) { return 0; }
int writeSettings(const char *user, const char *app, const char *component, const char *selector, const char *setting, int index, int isProtected, const char *data) { return 0; }
int writeWebSetting(const char *user, const char *app, const char *component, const char *setting, int isProtected, const char *data) { return 0; }
int writeWebSettings(const char *user, const char *app, const char *component, const char *selector, const char *setting, int index, int isProtected, const char *data) { return 0; }
