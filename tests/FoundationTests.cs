/*
 * Exercises the framework's common pieces: geo distance, partial dates, zip compression, registry
 * access under HKCU, logging counters, program version, WinForms undo state, navigation history,
 * state expressions, the root service manager and e-mail sending. Tests that touch the disk work
 * in a fresh folder from NewFolder. Registry tests work under a new GUID-named key below
 * Software\mivenia-tests, so repeated runs do not meet old values. LogManager's counters are
 * process-wide, so the logging test compares them with values read before it logs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using com.mivenia.framework.common;
using com.mivenia.framework.common.geo;
using com.mivenia.framework.common.logging;
using com.mivenia.framework.common.serializing;
using com.mivenia.framework.common.services;
using com.mivenia.framework.common.services.interfaces;
using com.mivenia.framework.states;
using com.mivenia.framework.states.winforms;
using Xunit;
using Assert = Xunit.Assert;

namespace Tests
{
    public class FoundationTests
    {
        /// <summary>
        /// Each call returns a new, empty folder under the temp path, named by a GUID without
        /// dashes.
        /// </summary>
        private static string NewFolder()
        {
            var dir = Path.Combine(Path.GetTempPath(), "mivenia-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// An empty service type, used only as the key the service manager registers and looks up.
        /// </summary>
        private class Notepad : ITechnicalService { }

        [Fact]
        public void GeoCoordinateDistanceBerlinMunich()
        {
            var berlin = GeoCoordinate.FromDoubles(52.5200, 13.4050);
            var munich = GeoCoordinate.FromDoubles(48.1351, 11.5820);
            // Berlin to Munich is about 504 km along the great circle, hence the 500 to 510 km
            // window; the distance of a point to itself must be 0 to three decimals.
            Assert.InRange(berlin.DistanceInMeter(munich), 500000, 510000);
            Assert.Equal(0, berlin.DistanceInMeter(berlin), 3);
        }

        /// <summary>
        /// Day, month and year may be separated by dot or space and any leading parts may be
        /// missing; the stored form lists the parts year first, joined by '#'. Empty text also
        /// parses, to empty information.
        /// </summary>
        [Theory]
        [InlineData("12.3.1980", "1980#3#12")]
        [InlineData("3 1980", "1980#3")]
        [InlineData("1980", "1980")]
        [InlineData("", "")]
        public void DateInformationParsesPartialDates(string text, string information)
        {
            DateInformation date;
            Assert.True(DateInformation.TryParse(text, out date));
            Assert.Equal(information, date.AsInformation);
        }

        /// <summary>
        /// Month 13, a non-numeric part and day 32 each fail the parse, and the out value is left
        /// null.
        /// </summary>
        [Theory]
        [InlineData("13.1980")]
        [InlineData("x 1980")]
        [InlineData("32 1 1980")]
        public void DateInformationRejectsInvalidParts(string text)
        {
            DateInformation date;
            Assert.False(DateInformation.TryParse(text, out date));
            Assert.True(date.IsNull);
        }

        [Fact]
        public void DateInformationFromStoredTextKeepsValidPartsOnly()
        {
            // Text in the stored form is cut back to its valid parts: 30 February drops the day
            // ("2021#2"), month 13 drops month and day ("2021"). 2021 is not a leap year, so 29
            // February fails with a reason, while 2020 passes.
            Assert.Equal("2021#2", new DateInformation("2021#2#30").AsInformation);
            Assert.Equal("2021", new DateInformation("2021#13#1").AsInformation);
            string reason;
            Assert.False(DateInformation.IsValid(2021, 2, 29, out reason));
            Assert.NotNull(reason);
            Assert.True(DateInformation.IsValid(2020, 2, 29, out reason));
        }

        [Fact]
        public void CompressorZipsAndUnzipsFiles()
        {
            var dir = NewFolder();
            var a = Path.Combine(dir, "a.txt");
            var b = Path.Combine(dir, "b.txt");
            File.WriteAllText(a, "alpha");
            File.WriteAllText(b, "beta");
            var zip = Path.Combine(dir, "files.zip");
            Assert.True(Compressor.CompressFiles(new[] { a, b }, zip));
            var outDir = Path.Combine(dir, "out");
            Directory.CreateDirectory(outDir);
            // DecompressFile returns the extracted files, two here, which are written into the
            // given folder under their own names.
            var files = Compressor.DecompressFile(zip, outDir);
            Assert.Equal(2, files.Length);
            Assert.Equal("beta", File.ReadAllText(Path.Combine(outDir, "b.txt")));
            Assert.Equal("ein Text", Compressor.DecompressString(Compressor.CompressString("ein Text")));
        }

        [Fact]
        public void CompressorRefusesWrongTargets()
        {
            var dir = NewFolder();
            var a = Path.Combine(dir, "a.txt");
            File.WriteAllText(a, "alpha");
            // A target without the .zip extension is refused.
            Assert.Throws<InvalidOperationException>(() => Compressor.CompressFiles(new[] { a }, Path.Combine(dir, "files.tar")));
            var zip = Path.Combine(dir, "files.zip");
            Compressor.CompressFiles(new[] { a }, zip);
            // With files.zip now present, the call with both flags false is refused; with the
            // first flag true it gets as far as the missing source file, which is refused with an
            // ArgumentException.
            Assert.Throws<InvalidOperationException>(() => Compressor.CompressFiles(new[] { a }, zip, false, false));
            Assert.Throws<ArgumentException>(() => Compressor.CompressFiles(new[] { Path.Combine(dir, "none.txt") }, zip, true, false));
        }

        [Fact]
        public void RegistryAccessorWritesAndReadsBack()
        {
            var section = @"Software\mivenia-tests\" + Guid.NewGuid().ToString("N");
            // Writing fails, with false and not an exception, while the key does not exist yet.
            Assert.False(RegistryAccessor.HKCUWrite(section, "count", 1));
            RegistryAccessor.HKCUCreateKey(section);
            Assert.True(RegistryAccessor.HKCUWrite(section, "count", 42));
            Assert.True(RegistryAccessor.HKCUWrite(section, "flag", true));
            Assert.True(RegistryAccessor.HKCUWrite(section, "name", "Wert"));
            Assert.Equal(42, RegistryAccessor.HKCUReadInt(section, "count"));
            Assert.True(RegistryAccessor.HKCUReadBool(section, "flag"));
            Assert.Equal("Wert", RegistryAccessor.HKCUReadString(section, "name"));
            // A missing value returns the given default, and after HKCUDeleteKey removes "name"
            // the default "leer" comes back.
            Assert.Equal(7, RegistryAccessor.HKCUReadInt(section, "missing", 7));
            RegistryAccessor.HKCUDeleteKey(section, "name");
            Assert.Equal("leer", RegistryAccessor.HKCUReadString(section, "name", "leer"));
        }

        [Fact]
        public void RegistryAccessorReadsNumberedValuesInBothModes()
        {
            var section = @"Software\mivenia-tests\" + Guid.NewGuid().ToString("N");
            RegistryAccessor.HKCUCreateKey(section);
            RegistryAccessor.HKCUWrite(section, "Last_1", "a");
            RegistryAccessor.HKCUWrite(section, "Last_2", "b");
            RegistryAccessor.HKCUWrite(section, "Last_4", "d");
            // The values are numbered 1, 2 and 4. Without a count the reading stops at the first
            // gap and gives a, b. With a count of 4 it reads downward from Last_4 and skips the
            // missing 3, giving d, b, a.
            Assert.Equal(new[] { "a", "b" }, RegistryAccessor.HKCUReadNumberedValues(section, "Last_").ToArray());
            Assert.Equal(new[] { "d", "b", "a" }, RegistryAccessor.HKCUReadNumberedValues(section, "Last_", 4).ToArray());
        }

        [Fact]
        public void LoggedErrorsAndWarningsReachTheHealthCount()
        {
            var log = LogManager.GetLogger(typeof(FoundationTests));
            var errors = LogManager.CountErrors;
            var warnings = LogManager.CountWarnings;
            int reported = -1;
            // The third argument of HealthChanged is taken as the error count and must exceed the
            // count read before logging.
            LogManager.HealthChangedEvent handler = (i, w, e) => reported = e;
            LogManager.HealthChanged += handler;
            try
            {
                log.Error("Testfehler");
                log.WarnFormat("Warnung {0}", 1);
            }
            finally
            {
                LogManager.HealthChanged -= handler;
            }
            Assert.True(LogManager.CountErrors > errors);
            Assert.True(LogManager.CountWarnings > warnings);
            Assert.True(reported > errors);
        }

        [Fact]
        public void ProgramVersionCompatibility()
        {
            var current = new ProgramVersion();
            // The current version is 9.5 and is compatible only with 9.5 itself here; both the
            // next and the previous minor version are refused.
            Assert.True(current.IsCompatible(new ProgramVersion(new[] { 9, 5 })));
            Assert.False(current.IsCompatible(new ProgramVersion(new[] { 9, 6 })));
            Assert.False(current.IsCompatible(new ProgramVersion(new[] { 9, 4 })));
            Assert.Equal("9.5", current.Value);
        }
    
        [Fact]
        public void TextStateTracksChangesWithUndoAndRedo()
        {
            var box = new System.Windows.Forms.TextBox { Text = "5" };
            var state = new WinFormsTextState(box);
            // Begin takes "5" as the state's start value; the state is enabled while the text is
            // unchanged and disabled once it differs, and undo and redo move between the two
            // texts.
            state.Begin();
            Assert.True(state.IsEnabled);
            box.Text = "8";
            Assert.False(state.IsEnabled);
            state.Undo();
            Assert.Equal("5", box.Text);
            state.Redo();
            Assert.Equal("8", box.Text);
        }

        [Fact]
        public void NavigationHistoryGoingBackToTheCurrentItemStaysThere()
        {
            var history = new com.mivenia.framework.common.navigation.NavigationHistory<string>();
            history.Add("a");
            history.Add("b");
            history.Add("c");
            // Going back to the item that is already current moves nothing, and the back items are
            // listed newest first.
            history.GoBackwardToItem("c");
            Assert.Equal("c", history.CurrentItem);
            Assert.Equal(new[] { "b", "a" }, history.BackItems.ToArray());
        }

        [Fact]
        public void StateExpressionCombinesStates()
        {
            var a = new SimpleState(true, "a");
            var b = new SimpleState(false, "b");
            // Each expression starts from a and is combined with b. Both and either are read again
            // after each SetEnabled, so they follow later changes of their states.
            var both = new SimpleStateExpression(a, "both");
            both.And(b);
            var either = new SimpleStateExpression(a, "either");
            either.Or(b);
            Assert.False(both.IsEnabled);
            Assert.True(either.IsEnabled);
            b.SetEnabled(true);
            Assert.True(both.IsEnabled);
            a.SetEnabled(false);
            Assert.False(either.IsEnabled && both.IsEnabled);
        }

        [Fact]
        public void RegistrationHandlerFindsTheAnnouncedService()
        {
            var services = new DefaultRootServiceManager();
            var found = new List<bool>();
            // The handler asks HasService from inside the event, so the service must already be
            // registered when the event fires.
            services.ServiceRegisteredEvent += name => found.Add(services.HasService<Notepad>());
            services.RegisterService(typeof(Notepad), new Notepad());
            services.UnregisterService(typeof(Notepad), null);
            services.RegisterService(new Notepad());
            // Registering by explicit type and by instance both raise the event, while the
            // unregistering in between adds nothing to the list.
            Assert.Equal(new[] { true, true }, found);
        }

        [Fact]
        public void MailToAMistypedAddressIsNotSent()
        {
            Email.DefaultSenderEmailAddress = "archiv@example.org";
            // A recipient without '@' makes Send return false.
            Assert.False(new Email { Subject = "Bilder", To = "anna.example.org", Body = "Hallo" }.Send());
        }
    }
}
