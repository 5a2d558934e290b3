/*
 * Checks the session and object-access wrappers against the native CALTANORInterface library. Test
 * hooks first give the library a command table, a mouse control table, a model or dimension
 * settings, and each test then expects a wrapper to read them back. A session copies the mouse and
 * command tables only in its constructor, so a hook must run before OpenSession. Because xUnit
 * runs the tests of one class one after another, a hook in one test can't change the tables under
 * another test's session.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CaltanorWindowDotNet;
using GarraTro;
using Xunit;

namespace CaltanorWindowDotNet.Tests
{
    // One class: the engine stand-in's command table, mouse control table and model are shared.
    public class CaltanorWindowTests
    {
        // Test hooks: what only the engine makes, handed to the engine stand-in (stubs/CALTANORInterface/app.c).
        [DllImport("CALTANORInterface.dll", CharSet = CharSet.Ansi)]
        private static extern void standin_command_table_define(int count, int[] ids, int[] types, string[] names, string[] titles, string[] menus);

        /// <summary>
        /// entries holds count triples of MouseMessage, KeyPressed and RalrenixCommand, in the
        /// order the session copies them.
        /// </summary>
        [DllImport("CALTANORInterface.dll")]
        private static extern void standin_mouse_control_define(int count, int[] entries);

        /// <summary>
        /// Unlike the other hooks, this one marshals its strings as UTF-16. current is the index of
        /// the current object, and NoCurrentObjectGivesAnEmptyReference passes -1 for none.
        /// </summary>
        [DllImport("CALTANORInterface.dll", CharSet = CharSet.Unicode)]
        private static extern void standin_model_define(string name, int count, string[] names, int[] types, int current);

        /// <summary>
        /// The session exposes these two values as DimHposIni and DimLeaderLinesIni.
        /// </summary>
        [DllImport("CALTANORInterface.dll", CharSet = CharSet.Ansi)]
        private static extern void standin_dimension_ini_define(string hpos, string leaderLines);

        /// <summary>
        /// Every test opens its session with the same arguments: a null instance handle, this ini
        /// path, start options 7 and no console.
        /// </summary>
        private static CaltanorApplicationDataDotNet OpenSession() => new CaltanorApplicationDataDotNet(0, "config/webgl.ini", 7, false);

        [Fact]
        public void SessionOpensOnTheEngineRecordAndEnds()
        {
            // Defined before the session opens, so the values are in place when the session reads
            // them.
            standin_dimension_ini_define("centered", "none");
            var app = OpenSession();
            // The ini path config/webgl.ini splits into its folder, checked here, and its file
            // name, checked next.
            Assert.Equal("config", app.AppDataPath);
            Assert.Equal("webgl.ini", app.ApplicationIniFileName);
            Assert.True(app.ModellerIsValid);
            Assert.True(app.Modeller.IsValid);
            Assert.False(app.IsRegistered);
            Assert.Equal(new[] { "centered", "none" }, new[] { app.DimHposIni, app.DimLeaderLinesIni });
            // No console was opened, so nothing is freed (FreeConsole itself runs on Windows only).
            Assert.Equal(0, app.CloseConsoleOutput());
            app.Dispose();
            // The second Dispose checks that a repeated call is tolerated.
            app.Dispose();
        }

        [Fact]
        public void SettingsGoThroughTheRecordAndComeBack()
        {
            using (var app = OpenSession())
            {
                app.Language = "de";
                app.ColorScheme = "none";
                app.BgColIni = new[] { 0.25f, 0.5f, 0.75f, 1.0f };
                app.XminIni = -10.5;
                app.ShowToolbar = true;
                app.DesigningMode = false;
                app.ListLevel = 3;
                app.HideLimit = 200;
                // MouseControl is set as a whole array of 12, the size of the table the
                // constructor copies. Only entry 0 is filled, and the others stay zeroed.
                var mouse = new ManagedMouseControlDef[12];
                mouse[0] = new ManagedMouseControlDef { MouseMessage = 0x207, KeyPressed = 4, RalrenixCommand = 3749 };
                app.MouseControl = mouse;
                Assert.Equal("de", app.Language);
                Assert.Equal("none", app.ColorScheme);
                // Four components go in and three come back, so only the first three are kept.
                Assert.Equal(new[] { 0.25f, 0.5f, 0.75f }, app.BgColIni);
                Assert.Equal(-10.5, app.XminIni);
                Assert.True(app.ShowToolbar);
                Assert.False(app.InteractiveMode);
                Assert.Equal(3, app.ListLevel);
                Assert.Equal(200, app.HideLimit);
                Assert.Equal(new[] { 0x207, 4, 3749 },
                    new[] { app.MouseControl[0].MouseMessage, app.MouseControl[0].KeyPressed, app.MouseControl[0].RalrenixCommand });
            }
        }

        /// <summary>
        /// Lookups are exact and case-sensitive: File is translated but file is not. A label with
        /// no entry, or any label under en, comes back unchanged.
        /// </summary>
        [Theory]
        [InlineData("de", "File", "Datei")]
        [InlineData("ko", "File", "파일")]
        [InlineData("de", "BOM", "Stückliste")]
        [InlineData("ko", "Visibility", "보이기/숨기기")]
        [InlineData("en", "File", "File")]
        [InlineData("de", "No such label", "No such label")]
        [InlineData("de", "file", "file")]
        public void StaticTranslationFollowsTheRecordsLanguage(string language, string label, string expected)
        {
            using (var app = OpenSession())
            {
                app.Language = language;
                Assert.Equal(expected, app.GetStaticTranslation(label));
            }
        }

        [Fact]
        public void CommandCatalogueAndMouseControlComeFromTheEngine()
        {
            var def0 = (int)EnumCaltanorEntityTypesDotNet.CaltanorCommandDef0EnumType;
            // The arrays are parallel: entry i of ids, types, names, titles and menus together
            // make command i.
            standin_command_table_define(2, new[] { 3702, 3749 }, new[] { def0, def0 },
                new[] { "open", "zoom_all" }, new[] { "Öffnen", "Alles zoomen" }, new[] { "File", "View" });
            // Two triples fill entries 0 and 1, and the other ten entries keep a zero command, as
            // mouse[2] shows.
            standin_mouse_control_define(2, new[] { 0x201, 0, 3742, 0x204, 8, 3741 });
            using (var app = OpenSession())
            {
                CommandInfoDef byId = app.CommandIDInformation[3702];
                Assert.Equal(new object[] { "open", "Öffnen", "File", EnumCaltanorEntityTypesDotNet.CaltanorCommandDef0EnumType },
                             new object[] { byId.CommandName, byId.CommandTitle, byId.MenuContext, byId.Type });
                // Same object: the constructor stores each CommandInfoDef under both its ID and
                // its name.
                Assert.Same(byId, app.CommandNameInformation["open"]);
                Assert.Equal(3749, app.CommandNameInformation["zoom_all"].CommandID);
                // ContainsKey is used here because indexing an ID missing from the table would
                // throw KeyNotFoundException.
                Assert.False(app.CommandIDInformation.ContainsKey(3701));

                ManagedMouseControlDef[] mouse = app.MouseControl;
                // The array always has 12 entries, whatever count the hook gave, since the
                // constructor copies a fixed 12.
                Assert.Equal(12, mouse.Length);
                Assert.Equal(new[] { 0x201, 0, 3742 }, new[] { mouse[0].MouseMessage, mouse[0].KeyPressed, mouse[0].RalrenixCommand });
                Assert.Equal(new[] { 0x204, 8, 3741 }, new[] { mouse[1].MouseMessage, mouse[1].KeyPressed, mouse[1].RalrenixCommand });
                Assert.Equal(0, mouse[2].RalrenixCommand);
            }
        }

        [Fact]
        public void ObjectReferencesAreBuiltFromTheEnginesNameTable()
        {
            // Two objects with current index 1, so the current reference checked below is the
            // second object, Axis.
            standin_model_define("Bracket", 2, new[] { "Base plate", "Axis" },
                new[] { (int)EnumCaltanorEntityTypesDotNet.CmitypeSolid, (int)EnumCaltanorEntityTypesDotNet.CmitypeLine }, 1);
            using (var access = new CaltanorObjectAccessDotNet())
            {
                // Nothing has been read before CollectAllObjects: there are no references and no
                // model name.
                Assert.Empty(access.ObjectReferences);
                Assert.Null(access.ModelName);
                // A new NativeWindow has no handle, and connecting to it still returns 0.
                Assert.Equal(0, access.ConnectToCaltanorWindow(new NativeWindow()));

                Assert.Equal(0, access.CollectAllObjects());
                var references = access.ObjectReferences;
                Assert.Equal(new[] { "Base plate", "Axis" }, references.Select(r => r.Name));
                Assert.Equal(new[] { EnumCaltanorEntityTypesDotNet.CmitypeSolid, EnumCaltanorEntityTypesDotNet.CmitypeLine }, references.Select(r => r.ObjectType).ToArray());
                Assert.Equal("Bracket", access.ModelName);

                var current = access.ExtractCurrentObjectReference();
                Assert.Equal("Axis", current.Name);
                Assert.Equal(EnumCaltanorEntityTypesDotNet.CmitypeLine, current.ObjectType);
                Assert.False(current.ObjectPointerHasChanged);
            }
        }

        [Fact]
        public void NoCurrentObjectGivesAnEmptyReference()
        {
            // Zero objects and current index -1 mean there is no current object.
            standin_model_define("Empty", 0, new string[0], new int[0], -1);
            using (var access = new CaltanorObjectAccessDotNet())
            {
                access.CollectAllObjects();
                var current = access.ExtractCurrentObjectReference();
                // The reference itself is not null; it is empty, with a null Name and the type
                // CmitypeNone.
                Assert.Null(current.Name);
                Assert.Equal(EnumCaltanorEntityTypesDotNet.CmitypeNone, current.ObjectType);
            }
        }

        [Fact]
        public void DialogsAndLogOutputGoThroughTheEngine()
        {
            using (var app = OpenSession())
            {
                // IntPtr.Zero passes no owner window, and each dialog is expected to return 0.
                Assert.Equal(0, CaltanorWinHelpersDotNet.ShowInfoDialog(IntPtr.Zero, app));
                Assert.Equal(0, CaltanorWinHelpersDotNet.ShowPropertiesDialog(IntPtr.Zero, app));
                Assert.Equal(0, CaltanorWinHelpersDotNet.HandleLogFileOutput(app, true));
                // RedirectErrors follows the last HandleLogFileOutput call: 1 after true, 0 after
                // false.
                Assert.Equal(1, app.RedirectErrors);
                CaltanorWinHelpersDotNet.HandleLogFileOutput(app, false);
                Assert.Equal(0, app.RedirectErrors);
            }
        }
    }
}
