/*
 * Opens an engine session from one ini path, prints some of its settings before and after setting
 * them, and prints three labels in each of three languages. It then lists the current model's
 * object references through a separate object. Each of the two objects lives in its own using
 * block, so the session is disposed before the model is read.
 */
using System;
using System.Globalization;
using CaltanorWindowDotNet;

namespace CaltanorWindowExample
{
    /// <summary>
    /// Opens an application session of the engine, reads and changes a few of its settings,
    /// translates a few labels and lists the object references of the engine's current model.
    /// </summary>
    internal static class Program
    {
        private static int Main()
        {
            // 0 becomes a null instance handle, 7 goes through unchanged as the start options, and
            // false leaves the console closed.
            using (var app = new CaltanorApplicationDataDotNet(0, "settings/caltanor.ini", 7, false))
            {
                Console.WriteLine("Session: ini file '{0}' in '{1}', modeller valid: {2}, registered: {3}",
                                  app.ApplicationIniFileName, app.AppDataPath, app.ModellerIsValid, app.IsRegistered);
                // This counts distinct command IDs: the catalogue is keyed by ID, so a repeated ID
                // overwrites the earlier entry.
                Console.WriteLine("Command catalogue: {0} commands", app.CommandIDInformation.Count);

                // XminIni is printed with the invariant culture so its decimal separator is a
                // point on every machine.
                Console.WriteLine("Before: language '{0}', colour scheme '{1}', toolbar {2}, xmin {3}",
                                  app.Language, app.ColorScheme, app.ShowToolbar, app.XminIni.ToString(CultureInfo.InvariantCulture));
                app.Language = "de";
                app.ColorScheme = "none";
                app.ShowToolbar = true;
                app.XminIni = -10.0;
                // Each component is a value out of 255 scaled into 0 to 1; reading the property
                // back gives the three components printed below.
                app.BgColIni = new float[] { 87 / 255.0f, 97 / 255.0f, 117 / 255.0f };
                float[] background = app.BgColIni;
                Console.WriteLine("After:  language '{0}', colour scheme '{1}', toolbar {2}, xmin {3}, background {4} {5} {6}",
                                  app.Language, app.ColorScheme, app.ShowToolbar, app.XminIni.ToString(CultureInfo.InvariantCulture),
                                  background[0].ToString("0.000", CultureInfo.InvariantCulture),
                                  background[1].ToString("0.000", CultureInfo.InvariantCulture),
                                  background[2].ToString("0.000", CultureInfo.InvariantCulture));

                // Language is set before each round, so each row shows that language's labels. For
                // en, or for a label with no entry, the label comes back unchanged.
                foreach (string language in new[] { "de", "ko", "en" })
                {
                    app.Language = language;
                    Console.WriteLine("Labels ({0}): {1} | {2} | {3}", language,
                                      app.GetStaticTranslation("File"), app.GetStaticTranslation("Dimensions"), app.GetStaticTranslation("Visibility"));
                }
                // No console was opened, so this call has nothing to free; the tests expect 0
                // here.
                app.CloseConsoleOutput();
            }

            using (var access = new CaltanorObjectAccessDotNet())
            {
                access.CollectAllObjects();
                var references = access.ObjectReferences;
                // ModelName is null until CollectAllObjects has read a model, hence the fallback
                // to an empty string.
                Console.WriteLine("Model '{0}': {1} object references", access.ModelName ?? "", references.Count);
                foreach (CaltanorObjectReferenceDotNet reference in references)
                {
                    Console.WriteLine("  {0} ({1})", reference.Name, reference.ObjectType);
                }
            }
            return 0;
        }
    }
}
