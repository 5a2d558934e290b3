/*
 * Hosts a native 3D rendering window inside a ribbon window, loads model and project files into
 * it, and exports the current scene as a browser page with its scripts and bitmaps. The
 * constructor reads the INI settings into m_CaltanorAppData, and the Loaded handler then creates
 * m_CaltanorWindow from that data, so every handler that sends commands depends on both steps
 * having run. Commands go to the renderer as strings or command ids, and any answer is read back
 * from m_CaltanorAppData.ResultString or ErrorCode straight after the send, so a send and its read
 * must stay together. LoadModelFile chooses an import command by file extension, and a project
 * file first loads its base model and then replays the stored design actions. Export writes the
 * model file through the renderer, builds the HTML page from a template or line by line, and
 * copies the support folders next to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Controls.Ribbon;
using CaltanorWindowDotNet;
using System.Globalization;

namespace WebGL_Publisher
{
    /// <summary>
    /// Interaction logic for WglPubMainWindow.xaml
    /// </summary>
    public partial class WglPubMainWindow : System.Windows.Controls.Ribbon.RibbonWindow
    {
      /// <summary>
      /// Shared settings and result object. It is configured in the constructor, handed to the
      /// rendering window in the Loaded handler, and read after commands for ResultString,
      /// ErrorCode and ErrorString.
      /// </summary>
      internal CaltanorApplicationDataDotNet m_CaltanorAppData = null;
      /// <summary>
      /// Module handle of this assembly, stored as a 64-bit number and passed to both the
      /// application data and the rendering window constructors.
      /// </summary>
      private long m_Hinst = 0;
      /// <summary>
      /// Becomes true only when the constructor has read every INI value without throwing. The
      /// Loaded handler checks it and skips creating the rendering window when it is false.
      /// </summary>
      private bool m_IsAppdataCreated = false;
      /// <summary>
      /// Set once the rendering window exists, so SizeChanged events that arrive before Loaded do
      /// not touch a null window.
      /// </summary>
      private bool m_IsCaltanorWindowCreated = false;
   
      /// <summary>
      /// Last export folder. It starts empty and is set only by the export handler, so the folder
      /// dialog is preselected only for the rest of this window's lifetime.
      /// </summary>
      private string m_LastSelectedPath = string.Empty;
      /// <summary>
      /// Invariant en-US number format for parsing INI values and for formatting numbers into
      /// renderer commands and generated script. A value of 1.5 is written as "1.5" even under a
      /// locale whose decimal separator is a comma.
      /// </summary>
      private System.Globalization.CultureInfo m_EnCult = new System.Globalization.CultureInfo("en-US", false);

      /// <summary>
      /// Static because the static thread entry StartSilent reads it. The constructor assigns it
      /// before starting that thread.
      /// </summary>
      private static string updaterModulePath;
      /// <summary>
      /// Input language captured once when the window is built. Its English culture name is tested
      /// for "german" or "spanish" to pick message and label texts, and any other language gets
      /// English.
      /// </summary>
      internal System.Windows.Forms.InputLanguage m_CurrLanguage = System.Windows.Forms.InputLanguage.CurrentInputLanguage;

      /// <summary>
      /// Full INI path built in the constructor from AppDataPath and ApplicationIniFileName. It is
      /// null until then, and the Loaded handler reads it again for the projection setting.
      /// </summary>
      private string m_IniFileName=null;
      public string IniFileName
      {
        get { return m_IniFileName; }
        set { m_IniFileName = value; }
      }

      /// <summary>
      /// Created on the first click of the design button and reused after that. Renderer selection
      /// notifications push their result text into it.
      /// </summary>
      private DesignWindow m_DesignWindow = null;
      public DesignWindow DesingWindow
      {
        get { return m_DesignWindow; }
        set { m_DesignWindow = value; }
      }

      /// <summary>
      /// Created on demand by DoSplash.
      /// </summary>
      private SplashWindow m_SplashWindow = null;
      public SplashWindow SplashWindow
      {
        get { return m_SplashWindow; }
        set { m_SplashWindow = value; }
      }

      /// <summary>
      /// Null until the Loaded handler creates it, which happens only when the application data was
      /// built successfully.
      /// </summary>
      private CaltanorSdiWindowDotNet m_CaltanorWindow = null;
      public CaltanorSdiWindowDotNet CaltanorWindow
      {
        get { return m_CaltanorWindow; }
        set { m_CaltanorWindow = value; }
      }

      /// <summary>
      /// Holds the project's title, file names, display options and the six action lists that
      /// LoadModelFile replays. New and Open reset this instance in place rather than replacing it.
      /// </summary>
      private ProjectSettings m_CurrentProject = new ProjectSettings();
      internal ProjectSettings CurrentProject
      {
        get { return m_CurrentProject; }
        set { m_CurrentProject = value; }
      }

      /// <summary>
      /// Default background text, replaced in the constructor by the INI value or by the same
      /// default.
      /// </summary>
      private string m_BgText = "WebGL-Publisher";
      public string BgText
      {
        get { return m_BgText; }
        set { m_BgText = value; }
      }

      /// <summary>
      /// Starts as an all-zero color. The constructor sets alpha to 255 and fills R, G and B from
      /// the INI.
      /// </summary>
      private System.Windows.Media.Color m_BgColor = new System.Windows.Media.Color();
      public System.Windows.Media.Color BgColor
      {
        get { return m_BgColor; }
        set { m_BgColor = value; }
      }

      /// <summary>
      /// Viewport start values. These defaults equal the INI defaults, and the constructor
      /// overwrites them and copies them into the application data.
      /// </summary>
      private float m_ViewportMinX = -10.0f;
      public float ViewportMinX
      {
        get { return m_ViewportMinX; }
        set { m_ViewportMinX = value; }
      }

      private float m_ViewportMinY = -10.0f;
      public float ViewportMinY
      {
        get { return m_ViewportMinY; }
        set { m_ViewportMinY = value; }
      }

      private float m_ViewportHeight = 60.0f;
      public float ViewportHeight
      {
        get { return m_ViewportHeight; }
        set { m_ViewportHeight = value; }
      }

      /// <summary>
      /// Read from the "global" INI section. The text is parsed as a 16-bit integer and widened to
      /// int.
      /// </summary>
      private int m_OglMajorVersion = 0;
      public int OglMajorVersion
      {
        get { return m_OglMajorVersion; }
        set { m_OglMajorVersion = value; }
      }

      private int m_OglMinorVersion = 0;
      public int OglMinorVersion
      {
        get { return m_OglMinorVersion; }
        set { m_OglMinorVersion = value; }
      }

    /// <summary>
    /// Shows the splash window, creating it on first use. Dispatcher.Run then processes messages on
    /// the calling thread and does not return until that thread's dispatcher is shut down.
    /// </summary>
    private void DoSplash()
    {
      if (m_SplashWindow == null)
        m_SplashWindow = new SplashWindow();
      m_SplashWindow.Show();
      System.Windows.Threading.Dispatcher.Run();
    }

    /// <summary>
    /// Order matters here: the controls must exist before translateUI relabels them, the update
    /// thread needs the executable's directory, and the application data must be fully configured
    /// before the Loaded handler passes it to the rendering window.
    /// </summary>
    public WglPubMainWindow()
    {
      InitializeComponent();
      // Runs right after InitializeComponent because it sets headers and labels on named ribbon
      // controls that exist only from that point.
      translateUI();
      try
      {
        // Any exception while building the recent-files list is caught so the window still opens.
        // The gallery then has no items.
        MRUList.ItemsSource = new MostRecentFiles();
      }
      catch (Exception e)
      {
        String s = "Error initializing the MRU list\n" + e.Message;
      }

      // Cuts the executable path at its last backslash to get its directory. For example,
      // "C:\Tools\WglPub.exe" gives "C:\Tools", and the next lines turn that into
      // "C:\Tools\Updater.exe".
      System.Diagnostics.ProcessModule module = System.Diagnostics.Process.GetCurrentProcess().MainModule;
      int length = module.FileName.LastIndexOf('\\');
      // With no backslash in the path, updaterModulePath keeps its previous value, which is null
      // on the first run, and the append then yields just "\Updater.exe".
      if (length > 0)
        updaterModulePath = module.FileName.Substring(0, length);

      updaterModulePath += @"\Updater.exe";
      // A foreground thread, since IsBackground is left false, so it can keep the process alive
      // until its ten-second wait and the start of the updater are done.
      Thread UpdateThreadSilent = new Thread(new ThreadStart(StartSilent));
      UpdateThreadSilent.Start();

      System.Reflection.Module[] modules = System.Reflection.Assembly.GetExecutingAssembly().GetModules();         //get all loaded modules
      // Takes the HINSTANCE of the first module of the executing assembly. It is stored as a
      // 64-bit value so it fits on both 32- and 64-bit processes.
      m_Hinst = System.Runtime.InteropServices.Marshal.GetHINSTANCE(modules[0]).ToInt64();                    //get hinstance from this first loaded module

      // Create Caltanor application data
      m_CaltanorAppData = new CaltanorApplicationDataDotNet(m_Hinst, "", 7, false);
      if (m_CaltanorAppData != null)
      {
        // Joins the application data folder and INI name with a backslash, for example "C:\Data"
        // and "app.ini" give "C:\Data\app.ini".
        m_IniFileName = m_CaltanorAppData.AppDataPath + "\\" + m_CaltanorAppData.ApplicationIniFileName;

        //Fill Out
        System.Text.StringBuilder sb = new System.Text.StringBuilder(101);
        // The color is stored as "R;G;B;". Splitting on ';' gives four parts, the last one empty,
        // and only the first three are used. Convert.ToByte throws on text that is not a number
        // from 0 to 255, and the constructor does not catch that.
        Helpers.GetPrivateProfileString("webgl-publisher", "BackgroundColor", "87;97;117;", sb, 100, m_IniFileName);
        string[] rgbParts= sb.ToString().Split(new char[] { ';' });
        // Alpha is forced to fully opaque whatever the INI holds.
        m_BgColor.A = 255;
        m_BgColor.R = Convert.ToByte(rgbParts[0]);
        m_BgColor.G = Convert.ToByte(rgbParts[1]);
        m_BgColor.B = Convert.ToByte(rgbParts[2]);
        // Read through the UTF-8 helper so that non-ASCII background text survives.
        Helpers.GetPrivateProfileUtf8String("webgl-publisher", "BackgroundText", "WebGL-Publisher", out m_BgText, m_IniFileName);
        Helpers.GetPrivateProfileString("webgl-publisher", "xmin_ini", "-10.0", sb, 100, m_IniFileName);
        // Parsed with the en-US format to match the "-10.0" style that the defaults use, whatever
        // the user's locale.
        m_ViewportMinX = Convert.ToSingle(sb.ToString(), m_EnCult.NumberFormat);
        Helpers.GetPrivateProfileString("webgl-publisher", "ymin_ini", "-10.0", sb, 100, m_IniFileName);
        m_ViewportMinY = Convert.ToSingle(sb.ToString(), m_EnCult.NumberFormat);
        Helpers.GetPrivateProfileString("webgl-publisher", "height", "60.0", sb, 100, m_IniFileName);
        m_ViewportHeight = Convert.ToSingle(sb.ToString(), m_EnCult.NumberFormat);
        Helpers.GetPrivateProfileString("global", "OglMajorVersion", "0", sb, 100, m_IniFileName);
        // Convert.ToInt16 accepts only -32768 to 32767 and throws on other text. The result is
        // widened into the int field.
        m_OglMajorVersion = Convert.ToInt16(sb.ToString(), m_EnCult.NumberFormat);
        Helpers.GetPrivateProfileString("global", "OglMinorVersion", "0", sb, 100, m_IniFileName);
        m_OglMinorVersion = Convert.ToInt16(sb.ToString(), m_EnCult.NumberFormat);

        // Set only after every read and parse above succeeded. An exception earlier leaves it
        // false, and the rendering window is then never created.
        m_IsAppdataCreated = true;

        // These properties are set before the Loaded handler builds the rendering window from this
        // object.
        m_CaltanorAppData.DesigningMode = false;
        m_CaltanorAppData.ShowStatusbar = true;
        m_CaltanorAppData.ShowToolbar = false;
        m_CaltanorAppData.ColGradient = true;
        m_CaltanorAppData.ColorScheme = "none";
        // Scales each byte to 0..1 for the renderer, for example 255 becomes 1.0 and 87 becomes
        // about 0.341.
        m_CaltanorAppData.BgColIni = new float[3] { Convert.ToSingle(m_BgColor.R) / 255.0f, Convert.ToSingle(m_BgColor.G) / 255.0f, Convert.ToSingle(m_BgColor.B) / 255.0f };
        m_CaltanorAppData.BackgroundText = m_BgText;
        m_CaltanorAppData.DrawWcs = false;
        // The renderer gets only "de" or "en". A Spanish input language falls to "en" here, even
        // though the window's own texts and messages have Spanish variants.
        if (m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
        {
          m_CaltanorAppData.Language = "de";
        }
        else
          m_CaltanorAppData.Language = "en";
        m_CaltanorAppData.ShowHighlightInViewMode = false;
        m_CaltanorAppData.AutoCalculateSolidVolume = false;
        // Hands the viewport start values read from the INI to the renderer.
        m_CaltanorAppData.XminIni = m_ViewportMinX;
        m_CaltanorAppData.YminIni = m_ViewportMinY;
        m_CaltanorAppData.Height = m_ViewportHeight;
      }
 
    }

    /// <summary>
    /// Mirrors the renderer's interactive commands onto the ribbon: activating or deactivating pan,
    /// zoom or 3D rotation checks or unchecks the matching toggle button. Command ids other than
    /// those three, and other notification types, are ignored. On a selection the renderer's
    /// ResultString is passed to the design window and that window is shown; on a cancelled
    /// selection an empty string is passed.
    /// </summary>
    private void CaltanorWindowNotification(object sender, CaltanorWindowNotificationEventArgs e)
    {
      switch (e.NotificationType)
      {
        case CaltanorWindowNotificationType.ActivateCommand:
          if (e.IntInfo == (int)CaltanorWindowCommandType.Pan)
            MoveButton.IsChecked = true;
          else if (e.IntInfo == (int)CaltanorWindowCommandType.Zoom)
            ZoomButton.IsChecked = true;
          else if (e.IntInfo == (int)CaltanorWindowCommandType.Rotation3D)
            RotateButton.IsChecked = true;
          break;
        case CaltanorWindowNotificationType.DeactivateCommand:
          if (e.IntInfo == (int)CaltanorWindowCommandType.Pan)
            MoveButton.IsChecked = false;
          else if (e.IntInfo == (int)CaltanorWindowCommandType.Zoom)
            ZoomButton.IsChecked = false;
          else if (e.IntInfo == (int)CaltanorWindowCommandType.Rotation3D)
            RotateButton.IsChecked = false;
          break;
        case CaltanorWindowNotificationType.EntitiySelected:
          // ResultString is read inside the notification, so it holds the selection text from the
          // renderer at that moment.
          m_DesignWindow.SetSelection(m_CaltanorAppData.ResultString);
          m_DesignWindow.Show();
          break;
        case CaltanorWindowNotificationType.SelectionCanceled:
          m_DesignWindow.SetSelection("");
          m_DesignWindow.Show();
          break;
     }
    }

    /// <summary>
    /// Loads a file into the renderer and returns 0 on success, or -1 with ErrorString set for an
    /// unknown extension. A project file whose model cannot be found also returns 0 after showing a
    /// message. The extension loses its dot and is lowercased for the fixed cases, so "part.STEP"
    /// matches "step". Each path that succeeds records the file in the recent-files list.
    /// </summary>
    public int LoadModelFile(string fileName)
    {
      string fileExt = System.IO.Path.GetExtension(fileName);
      // Builds the two accepted native extensions from the application's own extension: for ".abc"
      // these are "abc" and "abczip".
      string caltanorExt = m_CaltanorAppData.ApplicationExtension.Replace(".","");
      string caltanorExt2 = caltanorExt +"zip";
      fileExt=fileExt.Replace(".","");
      switch (fileExt.ToLower())
      {
        // A project file names its base model under base_model/modelName. The model is loaded by a
        // recursive call, which clears the action lists and records the model in the recent files,
        // and the project settings are loaded afterwards.
        case "wpp":
          System.Text.StringBuilder sb = new System.Text.StringBuilder(501);
          Helpers.GetPrivateProfileString("base_model", "modelName", "", sb, 500, fileName);
          // An empty modelName breaks out of the switch at once. No project data is loaded and the
          // title is left alone, but the project file is still recorded as a recent file.
          if (sb.Length > 0)
          {
            // The stored path is tried first. If it does not exist, the same file name is looked
            // for in the project file's own folder, so a project moved together with its model
            // still opens.
            if (File.Exists(sb.ToString()))
              LoadModelFile(sb.ToString());
            else
            {
              // try with local path
              System.IO.FileInfo wppFile= new System.IO.FileInfo(fileName);
              System.IO.FileInfo caltanorFile= new System.IO.FileInfo(sb.ToString());
              // For example, project "D:\proj\a.wpp" with modelName "C:\old\m.stp" is retried as
              // "D:\proj\m.stp".
              String localCaltanorName = wppFile.DirectoryName + "\\" + caltanorFile.Name;
              if (File.Exists(localCaltanorName))
                LoadModelFile(localCaltanorName);
              else
              {
                if (m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
                {
                  MessageBox.Show("Modelldatei "+sb.ToString()+" nicht gefunden");
                }
                else if (m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
                {
                  MessageBox.Show("Archivo de modelo " + sb.ToString() + " no encontrado");
                }
                else
                  MessageBox.Show("Model file "+sb.ToString()+ " not found");
                // Returns before MostRecentFiles.Record, so a project whose model is missing is
                // not added to the recent files.
                return 0;
              }
            }
          }
          else
            break;
          // This runs after the model load because that load clears all six action lists. Loading
          // the project file afterwards refills them without the clear wiping them out.
          m_CurrentProject.ProjectTitle = System.IO.Path.GetFileNameWithoutExtension(fileName);
          m_CurrentProject.ProjectFileName = fileName;
          m_CurrentProject.LoadFromFile();
          // Replays only when at least one action is stored. Texture projection and texture scale
          // go out first, then each list in the fixed order color, transparency, texture, shader,
          // generic shader and selection. A single EvaluateDisplay at the end redraws the result.
          int sum = m_CurrentProject.ColorActions.Count + m_CurrentProject.TransparencyActions.Count + m_CurrentProject.TextureActions.Count + m_CurrentProject.ShaderActions.Count + m_CurrentProject.GenericShaderActions.Count + m_CurrentProject.SelectionActions.Count;
          if (sum > 0)
          {
            // Formatted with en-US, so projection values 1, 0 and 0.5 give
            // "set_textureprojection(1,0,0.5)".
            string command = "set_textureprojection(" + Convert.ToString(m_CurrentProject.TextureProjectionX, m_EnCult) + "," + Convert.ToString(m_CurrentProject.TextureProjectionY, m_EnCult) + "," + Convert.ToString(m_CurrentProject.TextureProjectionZ, m_EnCult) + ")";
            m_CaltanorWindow.SendRalrenixCommandString(command);
            command = "set_shader_texturescale(" + Convert.ToString(m_CurrentProject.ShaderTextureScale, m_EnCult) + ")";
            m_CaltanorWindow.SendRalrenixCommandString(command);
            foreach (string act in m_CurrentProject.ColorActions)
            {
              m_CaltanorWindow.SendRalrenixCommandString(act);
            }
            foreach (string act in m_CurrentProject.TransparencyActions)
            {
              m_CaltanorWindow.SendRalrenixCommandString(act);
            }
            foreach (string act in m_CurrentProject.TextureActions)
            {
              m_CaltanorWindow.SendRalrenixCommandString(act);
            }
            foreach (string act in m_CurrentProject.ShaderActions)
            {
              m_CaltanorWindow.SendRalrenixCommandString(act);
            }
            foreach (string act in m_CurrentProject.GenericShaderActions)
            {
              m_CaltanorWindow.SendRalrenixCommandString(act);
            }
            foreach (string act in m_CurrentProject.SelectionActions)
            {
              m_CaltanorWindow.SendRalrenixCommandString(act);
            }
            m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.EvaluateDisplay);
          }
          // The window title shows the project file name without its extension, for example
          // "WebGL-Publisher - a" for "a.wpp".
          this.Title = "WebGL-Publisher - " + m_CurrentProject.ProjectTitle;
          break;
        // Native model files: the six action lists are emptied, the renderer is cleared with New
        // and the file is opened. get_actioncount is then sent and its answer read from
        // ResultString. Convert.ToUInt16 throws if that answer is not a number from 0 to 65535.
        case "cmizip":
        case "caltanor":
          m_CurrentProject.ColorActions.Clear();
          m_CurrentProject.TransparencyActions.Clear();
          m_CurrentProject.TextureActions.Clear();
          m_CurrentProject.ShaderActions.Clear();
          m_CurrentProject.GenericShaderActions.Clear();
          m_CurrentProject.SelectionActions.Clear();
          m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.New);
          m_CaltanorWindow.SendRalrenixCommandString("open(\"" + fileName + "\")");
          m_CurrentProject.ModelName = fileName;
          m_CaltanorWindow.SendRalrenixCommandString("get_actioncount()");
          m_CurrentProject.NativeActionCount = Convert.ToUInt16(m_CaltanorAppData.ResultString);
          break;
        // STEP and IGES files go through import_step_model with fixed zero arguments. The display
        // is then evaluated and zoomed to fit, and the native action count is set to 1 instead of
        // being queried.
        case "igs":
        case "iges":
        case "stp":
        case "step":
          m_CurrentProject.ColorActions.Clear();
          m_CurrentProject.TransparencyActions.Clear();
          m_CurrentProject.TextureActions.Clear();
          m_CurrentProject.ShaderActions.Clear();
          m_CurrentProject.GenericShaderActions.Clear();
          m_CurrentProject.SelectionActions.Clear();
          m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.New);
          m_CaltanorWindow.SendRalrenixCommandString("import_step_model(\"" + fileName + "\",0,0,0,0,0,0)");
          m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.EvaluateDisplay);
          m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.ZoomAll);
          m_CurrentProject.ModelName = fileName;
          m_CurrentProject.NativeActionCount = 1;
          break;
        // Mesh formats go through grep_import. The new model is then shown and zoomed to fit in
        // the same way as the STEP branch.
        case "obj":
        case "3ds":
        case "raw":
        case "iob":
        case "lws":
        case "lwo":
        case "pov":
        case "sce":
        case "stl":
        case "x":
          m_CurrentProject.ColorActions.Clear();
          m_CurrentProject.TransparencyActions.Clear();
          m_CurrentProject.TextureActions.Clear();
          m_CurrentProject.ShaderActions.Clear();
          m_CurrentProject.GenericShaderActions.Clear();
          m_CurrentProject.SelectionActions.Clear();
          m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.New);
          m_CaltanorWindow.SendRalrenixCommandString("grep_import(\"" + fileName + "\",0,0,0,0,0,0,1,false)");
          m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.EvaluateDisplay);
          m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.ZoomAll);
          m_CurrentProject.ModelName = fileName;
          m_CurrentProject.NativeActionCount = 1;
          break;
        // DXF files are read with import_2d_geometry into the cleared model.
        case "dxf":
          m_CurrentProject.ColorActions.Clear();
          m_CurrentProject.TransparencyActions.Clear();
          m_CurrentProject.TextureActions.Clear();
          m_CurrentProject.ShaderActions.Clear();
          m_CurrentProject.GenericShaderActions.Clear();
          m_CurrentProject.SelectionActions.Clear();
          m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.New);
          m_CaltanorWindow.SendRalrenixCommandString("import_2d_geometry(\"" + fileName + "\",0,0,true)");
          m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.EvaluateDisplay);
          m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.ZoomAll);
          m_CurrentProject.ModelName = fileName;
          m_CurrentProject.NativeActionCount = 1;
          break;
        // Extensions outside the fixed list are compared with the application's own extension and
        // its "zip" variant. fileExt is not lowercased here, so this comparison is case-sensitive.
        default:
          if ((fileExt==caltanorExt)||(fileExt==caltanorExt2))
          {
            m_CurrentProject.ColorActions.Clear();
            m_CurrentProject.TransparencyActions.Clear();
            m_CurrentProject.TextureActions.Clear();
            m_CurrentProject.ShaderActions.Clear();
            m_CurrentProject.GenericShaderActions.Clear();
            m_CurrentProject.SelectionActions.Clear();
            m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.New);
            m_CaltanorWindow.SendRalrenixCommandString("open(\"" + fileName + "\")");
            m_CurrentProject.ModelName = fileName;
            m_CaltanorWindow.SendRalrenixCommandString("get_actioncount()");
            m_CurrentProject.NativeActionCount = Convert.ToUInt16(m_CaltanorAppData.ResultString);
          }
          else
          {
            // The error text goes into the shared application data, and the method returns before
            // the recent-files list is updated.
            m_CaltanorAppData.ErrorString = "Unknown Formate";
            return -1;
          }
        break;
      }
      // Reached by every successful branch. For a project file, the nested model load records the
      // model first and this line then records the project file.
      MostRecentFiles.Record(fileName);
      return 0;
    }

    /// <summary>
    /// Creates the rendering window as a child of the hosted control's handle, inset one pixel on
    /// each side of its client area. Returns early when the application data was not completed,
    /// which leaves m_CaltanorWindow null. After subscribing to notifications it loads the export
    /// definition and picks the projection from the INI: any value containing "ortho", including
    /// the default, selects orthographic view, and anything else selects perspective.
    /// </summary>
    private void CaltanorHostWindow_Loaded(object sender, RoutedEventArgs e)
    {
      if (!m_IsAppdataCreated)
        return;

      // Create CaltanorWindow
      m_CaltanorWindow = new CaltanorSdiWindowDotNet(CaltanorHostWindow.Child.Handle, m_CaltanorAppData,
                                           1, 1, CaltanorHostWindow.Child.ClientSize.Width-1, CaltanorHostWindow.Child.ClientSize.Height-1, m_Hinst);
      // The handler is attached before any command is sent, so the ribbon toggle buttons follow
      // commands from the first one on.
      m_CaltanorWindow.CaltanorNotification += new CaltanorSdiWindowDotNet.CaltanorWindowNotificationEventHandler(CaltanorWindowNotification);
      m_IsCaltanorWindowCreated = true;
      // The loadDefinition form loads the export definition file given by the relative path. Later
      // exports name the same definition together with a target file.
      m_CaltanorWindow.SendRalrenixCommandString(@"export(export\WebGl-Publisher.exp,loadDefinition)");
      System.Text.StringBuilder sb = new System.Text.StringBuilder(501);
      Helpers.GetPrivateProfileString("webgl-publisher", "projection", "ortho", sb, 500, m_IniFileName);
      if (sb.ToString().Contains("ortho"))
        m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.ViewOrtho);
      else
        m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.ViewPerspective);
    }

    /// <summary>
    /// Resizes to the full client area starting at 0,0, while creation used a one-pixel inset. It
    /// does nothing until the Loaded handler has set the created flag.
    /// </summary>
    private void CaltanorHostWindow_SizeChanged(object sender, SizeChangedEventArgs e)
    {
      if (m_IsCaltanorWindowCreated)
        m_CaltanorWindow.Resize(0, 0, CaltanorHostWindow.Child.ClientSize.Width, CaltanorHostWindow.Child.ClientSize.Height);
    }

    /// <summary>
    /// Tracks the tab's visibility by flipping on every change event. It starts false, so the first
    /// event counts as the tab becoming visible, and the host area then gets the larger top margin
    /// so the tab does not cover it.
    /// </summary>
    private bool m_IsRibbonTabVisible=false;
    private void HomeTab_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
      m_IsRibbonTabVisible = !m_IsRibbonTabVisible;
      if(m_IsRibbonTabVisible)
        CaltanorHostWindow.Margin = new Thickness(0, 135, 0, 0);
      else
        CaltanorHostWindow.Margin = new Thickness(0, 45, 0, 0);
    }


    /// <summary>
    /// Lets the user pick a project or model file, resets the current project, then loads the file
    /// with a wait cursor. Cancelling the dialog leaves everything unchanged.
    /// </summary>
    private void RibbonButtonOpen_Click(object sender, RoutedEventArgs e)
    {
      System.Windows.Forms.OpenFileDialog openFileDlg = new System.Windows.Forms.OpenFileDialog();
      openFileDlg.Filter = "WebGl-Publisher project files (*.wpp)|*.wpp|CADMAI model files (*.caltanor,*cmizip)|*.caltanor;*.cmizip|Step files (*.stp,*.step)|*.stp;*.step|Iges files (*.igs)|*.igs|Wavefront files (*.obj)|*.obj|3DS files (*.3ds)|*.3ds|STL files (*.stl)|*.stl|DXF files (*.dxf)|*.dxf";
      openFileDlg.RestoreDirectory = true;
      openFileDlg.FileName = string.Empty;
      if (openFileDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
      {
        return;
      }
      m_CurrentProject.Reset();
      Mouse.OverrideCursor = Cursors.Wait;
      LoadModelFile(openFileDlg.FileName);
      Mouse.OverrideCursor = null;
      // MRUFileSelected is set when a file was opened from the gallery. The gallery's item source
      // is then rebuilt from the recent files and the flag is cleared; a failure while rebuilding
      // is caught.
      if (MRUFileSelected)
      {
        try
        {
          MRUList.ItemsSource = new MostRecentFiles();
        }
        catch (Exception ex)
        {
          String s = "Error initializing the MRU list\n" + ex.Message;
        }
      }
      MRUFileSelected = false;
    }

    /// <summary>
    /// The mouse-mode buttons only send the command id. Their checked state is set by
    /// CaltanorWindowNotification when the renderer reports the command as active or inactive.
    /// </summary>
    private void MoveButton_Click(object sender, RoutedEventArgs e)
    {
      m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.Pan);
    }

    private void RotateButton_Click(object sender, RoutedEventArgs e)
    {
      m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.Rotation3D);
    }

    private void ZoomButton_Click(object sender, RoutedEventArgs e)
    {
      m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.Zoom);
    }

    private void ZoomAllButton_Click(object sender, RoutedEventArgs e)
    {
      m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.ZoomAll);
    }

    /// <summary>
    /// Sends the renderer's reset-view command id.
    /// </summary>
    private void ViewResetButton_Click(object sender, RoutedEventArgs e)
    {
      m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.ResetView);
    }

    /// <summary>
    /// Clears the renderer and the project, restores the plain window title, and rebuilds the
    /// recent-files gallery in the same way as Open.
    /// </summary>
    private void NewButton_Click(object sender, RoutedEventArgs e)
    {
      m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.New);
      m_CurrentProject.Reset();
      this.Title = "WebGL-Publisher";
      if (MRUFileSelected)
      {
        try
        {
          MRUList.ItemsSource = new MostRecentFiles();
        }
        catch (Exception ex)
        {
          String s = "Error initializing the MRU list\n" + ex.Message;
        }
      }
      MRUFileSelected = false;
    }

    /// <summary>
    /// Export runs in this order: pick a target folder, have the renderer write the model file,
    /// write the HTML page, create the three support folders, copy the script and bitmap files into
    /// them, then copy the background image and the JPEG texture files. Cancelling the dialog, or a
    /// renderer error after the model export, stops it before any file is written by this method.
    /// </summary>
    private void ExportButton_Click(object sender, RoutedEventArgs e)
    {
      System.Windows.Forms.FolderBrowserDialog fbDlg = new System.Windows.Forms.FolderBrowserDialog();
      fbDlg.SelectedPath = m_LastSelectedPath;
      fbDlg.Description = "Select target directory for export";

      if (fbDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
      {
        return;
      }
      string exportTargetDir = fbDlg.SelectedPath;
      // The support files come from export\WebGl-Publisher below the application's startup folder.
      string CaltanorSourcePath = System.Windows.Forms.Application.StartupPath + "\\export\\WebGl-Publisher";

      m_LastSelectedPath = exportTargetDir;
      Mouse.OverrideCursor = Cursors.Wait;
      // The verbatim string doubles its quotes, so target "D:\out" and title "car" produce
      // export(export\WebGl-Publisher.exp,"D:\out\car.wpm"). The generated page later loads that
      // same .wpm name.
      m_CaltanorWindow.SendRalrenixCommandString(@"export(export\WebGl-Publisher.exp,""" + exportTargetDir + @"\" + m_CurrentProject.ProjectTitle + ".wpm\")");
      Mouse.OverrideCursor = null;
      // ErrorCode is read straight after the export command to decide whether to continue.
      if (m_CaltanorAppData.ErrorCode != 0)
      {
        return;
      }
      // The template is used only when it is enabled and the file exists. In every other case the
      // page is generated in full.
      if (m_CurrentProject.UseHtmlTemplate && File.Exists(m_CurrentProject.HtmlTemplateFullFileName))
      {
        WriteTemplateModel(exportTargetDir);
      }
      else
      {
        WriteConfiguredModel(exportTargetDir);
      }

      // The three target folders are created when missing. Files copied into them below overwrite
      // existing files of the same name.
      if (!System.IO.Directory.Exists(exportTargetDir + @"\CaltanorScripts"))
        System.IO.Directory.CreateDirectory(exportTargetDir + @"\CaltanorScripts");
      if (!System.IO.Directory.Exists(exportTargetDir + @"\CaltanorBitmaps"))
        System.IO.Directory.CreateDirectory(exportTargetDir + @"\CaltanorBitmaps");
      if (!System.IO.Directory.Exists(exportTargetDir + @"\CaltanorBitmaps\SkyBoxes"))
        System.IO.Directory.CreateDirectory(exportTargetDir + @"\CaltanorBitmaps\SkyBoxes");

      // GetFiles lists only the folder's own files, not its subfolders, which is why SkyBoxes gets
      // its own copy pass.
      System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(CaltanorSourcePath + @"\CaltanorScripts"); 
      System.IO.FileInfo[] files = di.GetFiles();
      foreach (System.IO.FileInfo fi in files)
      {
        string temppath = System.IO.Path.Combine(exportTargetDir + @"\CaltanorScripts\", fi.Name);
        fi.CopyTo(temppath, true);
      }

      di = new System.IO.DirectoryInfo(CaltanorSourcePath + @"\CaltanorBitmaps");
      files = di.GetFiles();
      foreach (System.IO.FileInfo fi in files)
      {
        string temppath = System.IO.Path.Combine(exportTargetDir + @"\CaltanorBitmaps\", fi.Name);
        fi.CopyTo(temppath, true);
      }

      di = new System.IO.DirectoryInfo(CaltanorSourcePath + @"\CaltanorBitmaps\SkyBoxes");
      files = di.GetFiles();
      foreach (System.IO.FileInfo fi in files)
      {
        string temppath = System.IO.Path.Combine(exportTargetDir + @"\CaltanorBitmaps\SkyBoxes\", fi.Name);
        fi.CopyTo(temppath, true);
      }

      // A non-empty background image path is copied under its plain file name into
      // CaltanorBitmaps, where the generated page looks for it. A missing file shows a message in
      // the user's language and the export still goes on.
      if (m_CurrentProject.BgImageFullFileName.Length > 0)
      {
        System.IO.FileInfo fi = new System.IO.FileInfo(m_CurrentProject.BgImageFullFileName);
        String temppath = System.IO.Path.Combine(exportTargetDir + @"\CaltanorBitmaps\", fi.Name);
        if (fi.Exists)
          fi.CopyTo(temppath, true);
        else
        {
          if (m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
          {
            MessageBox.Show("Hintergrundbild " + fi.ToString() + " nicht gefunden");
          }
          else if (m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
          {
            MessageBox.Show("Cuadro de fondo " + fi.ToString() + " no encontrado");
          }
          else
            MessageBox.Show("Background file " + fi.ToString() + " not found");
        }
      }
      // Only texture actions that mention ".jpg" or ".jpeg", in any case, are scanned for a file
      // to copy. The command name and every ')' are removed, the text is split after the first
      // '}', and the second comma field with its quotes removed is the path. For example,
      // edit_eltexture({s},"C:\t\wood.jpg",1) yields ,"C:\t\wood.jpg",1, whose second field gives
      // C:\t\wood.jpg.
      foreach (String textureAction in m_CurrentProject.TextureActions)
      {
        if (textureAction.ToLower().Contains(".jpg") || textureAction.ToLower().Contains(".jpeg"))
        {
          String record = textureAction.Replace("edit_eltexture(", "");
          record = record.Replace(")", "");
          String selString = record.Substring(0, record.IndexOf('}') + 1);
          String valueString = record.Substring(record.IndexOf('}') + 1);
          string[] valSplitArr = valueString.Split(new char[] { ',' });

          valueString = valSplitArr[1].Replace("\"", "");
          System.IO.FileInfo fi = new System.IO.FileInfo(valueString);
          String temppath = System.IO.Path.Combine(exportTargetDir + @"\CaltanorBitmaps\", fi.Name);
          // A texture that exists is copied under its plain name into CaltanorBitmaps. A missing
          // one shows a message in the user's language and the loop goes on with the next action.
          if (fi.Exists)
            fi.CopyTo(temppath, true);
          else
          {
            if (m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
            {
              MessageBox.Show("Texturdatei "+fi.ToString()+" nicht gefunden");
            }
            else if (m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
            {
              MessageBox.Show("Archivo de textura " + fi.ToString() + " no encontrado");
            }
            else
              MessageBox.Show("Texture file " + fi.ToString() + " not found");
          }
        }
      }
    }

    /// <summary>
    /// Saves under the current project file name, and asks for a name only when the project has
    /// none yet.
    /// </summary>
    private void SaveButton_Click(object sender, RoutedEventArgs e)
    {
      SaveProjectFile(false);
    }

    /// <summary>
    /// Always asks for a new name before saving.
    /// </summary>
    private void SaveAsButton_Click(object sender, RoutedEventArgs e)
    {
      SaveProjectFile(true);
    }

    /// <summary>
    /// Builds the design window on first use, with this window as its owner, and loads the current
    /// project into it on every click. The ribbon is disabled before the design window is shown.
    /// </summary>
    private void DesignButton_Click(object sender, RoutedEventArgs e)
    {
      if (m_DesignWindow == null)
      {
        m_DesignWindow = new DesignWindow(this);
        m_DesignWindow.Owner = this;
      }
      m_DesignWindow.Init(m_CurrentProject);
      CaltanorRibbon.IsEnabled = false;
      m_DesignWindow.Show();
    }

    private void MenuExit_Click(object sender, RoutedEventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Opens the settings window modally, passing this window to it.
    /// </summary>
    private void MenuSettings_Click(object sender, RoutedEventArgs e)
    {
      SettingsWindow settingsWindow = new SettingsWindow(this);
      settingsWindow.ShowDialog();
    }

    /// <summary>
    /// Opens the German, Spanish or English help file from the doc folder below the startup path,
    /// chosen by the input language.
    /// </summary>
    private void MenuHelp_Click(object sender, RoutedEventArgs e)
    {
      if (m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
        System.Windows.Forms.Help.ShowHelp(null, System.Windows.Forms.Application.StartupPath + @"\doc\WebglPubHelpDe.chm");
      else if (m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
        System.Windows.Forms.Help.ShowHelp(null, System.Windows.Forms.Application.StartupPath + @"\doc\WebglPubHelpEs.chm");
      else
        System.Windows.Forms.Help.ShowHelp(null, System.Windows.Forms.Application.StartupPath + @"\doc\WebglPubHelpEn.chm");
    }

    /// <summary>
    /// Uses the same language choice as the help menu entry.
    /// </summary>
    private void HelpButton_Click(object sender, RoutedEventArgs e)
    {
      if (m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
        System.Windows.Forms.Help.ShowHelp(null, System.Windows.Forms.Application.StartupPath + @"\doc\WebglPubHelpDe.chm");
      else if (m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
        System.Windows.Forms.Help.ShowHelp(null, System.Windows.Forms.Application.StartupPath + @"\doc\WebglPubHelpEs.chm");
      else
        System.Windows.Forms.Help.ShowHelp(null, System.Windows.Forms.Application.StartupPath + @"\doc\WebglPubHelpEn.chm");
    }

    /// <summary>
    /// Sends the renderer's toggle-perspective command id.
    /// </summary>
    private void PerspectiveButton_Click(object sender, RoutedEventArgs e)
    {
      m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.TogglePerspective);
    }


    /// <summary>
    /// Set when a file is opened from the recent-files gallery. The next Open or New rebuilds the
    /// gallery and clears the flag.
    /// </summary>
    private bool MRUFileSelected = false;
    /// <summary>
    /// Handles the selection of one of the 'mru' files from gallery.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void MRUList_Selected(object sender, RoutedEventArgs e)
    {
      // The gallery raises this with the clicked item as OriginalSource, and the item's Content is
      // the MostRecentFile entry whose full path gets loaded.
      RibbonGalleryItem currentItem = (RibbonGalleryItem)e.OriginalSource;
      // Get file path from gallery item
      MostRecentFile mru = (MostRecentFile)currentItem.Content;
      LoadModelFile(mru.FullName);
      // Set after the load, so a later Open or New refreshes the gallery.
      MRUFileSelected = true;
    }


    /// <summary>
    /// The standard-view buttons each send view_show with a named standard view and the argument
    /// 10.
    /// </summary>
    private void ViewFromLeftButton_Click(object sender, RoutedEventArgs e)
    {
      m_CaltanorWindow.SendRalrenixCommandString("view_show(STD_LEFT, 10)");
    }

    private void ViewFromRightButton_Click(object sender, RoutedEventArgs e)
    {
      m_CaltanorWindow.SendRalrenixCommandString("view_show(STD_RIGHT, 10)");
    }

    private void ViewFromTopButton_Click(object sender, RoutedEventArgs e)
    {
      m_CaltanorWindow.SendRalrenixCommandString("view_show(STD_TOP, 10)");
    }

    private void ViewFromBottomButton_Click(object sender, RoutedEventArgs e)
    {
      m_CaltanorWindow.SendRalrenixCommandString("view_show(STD_BOTTOM, 10)");
    }

    private void ViewFromFrontButton_Click(object sender, RoutedEventArgs e)
    {
      m_CaltanorWindow.SendRalrenixCommandString("view_show(STD_FRONT, 10)");
    }

    private void ViewFromBackButton_Click(object sender, RoutedEventArgs e)
    {
      m_CaltanorWindow.SendRalrenixCommandString("view_show(STD_BACK, 10)");
    }

    private void ViewFromIsoButton_Click(object sender, RoutedEventArgs e)
    {
      m_CaltanorWindow.SendRalrenixCommandString("view_show(STD_ISO, 10)");
    }


    /// <summary>
    /// Shows a save dialog when the project has no file name or a new name is forced. The project
    /// title becomes the chosen file name without its extension. Cancelling returns without
    /// writing. An empty, non-null file name does not open the dialog.
    /// </summary>
    private void SaveProjectFile(bool forceNewName)
    { 
      if (m_CurrentProject.ProjectFileName==null || forceNewName)
      {
        System.Windows.Forms.SaveFileDialog saveFileDlg = new System.Windows.Forms.SaveFileDialog();
        saveFileDlg.Filter = "WebGl-Publisher project files (*.wpp)|*.wpp";
        saveFileDlg.RestoreDirectory = true;
        saveFileDlg.FileName = string.Empty;
        if (saveFileDlg.ShowDialog() != System.Windows.Forms.DialogResult.OK)
        {
          return;
        }
        m_CurrentProject.ProjectTitle = System.IO.Path.GetFileNameWithoutExtension(saveFileDlg.FileName);
        m_CurrentProject.ProjectFileName = saveFileDlg.FileName;
        m_CurrentProject.WriteToFile();
      }
      else
        m_CurrentProject.WriteToFile();
    }


    /// <summary>
    /// Reads the current viewport angles from the renderer, each sent query followed by a read of
    /// ResultString, with 90 added to the X angle. The angles are stored in the project, then the
    /// template is copied line by line to &lt;title&gt;.html with four placeholders replaced. For
    /// example, with title "car" and X angle 30.5, "!att_wgp_fname!" becomes car.wpm and
    /// "!att_startview_xrot!" becomes 30.5.
    /// </summary>
    private void WriteTemplateModel(string exportTargetDir)
    {
      m_CaltanorWindow.SendRalrenixCommandString("get_information_string(calc(_vportAngleX+90,1))");
      // Convert.ToSingle throws if the renderer's answer is not a number in en-US format.
      m_CurrentProject.StartViewXRotation = Convert.ToSingle(m_CaltanorAppData.ResultString, m_EnCult.NumberFormat);
      m_CaltanorWindow.SendRalrenixCommandString("get_information_string(calc(_vportAngleY,1))");
      m_CurrentProject.StartViewYRotation = Convert.ToSingle(m_CaltanorAppData.ResultString, m_EnCult.NumberFormat);
      m_CaltanorWindow.SendRalrenixCommandString("get_information_string(calc(_vportAngleZ,1))");
      m_CurrentProject.StartViewZRotation = Convert.ToSingle(m_CaltanorAppData.ResultString, m_EnCult.NumberFormat);
      using (FileStream fileStream = System.IO.File.OpenRead(m_CurrentProject.HtmlTemplateFullFileName))
      {
        using (StreamReader tempHtmlReader = new StreamReader(fileStream))
        {
          string line;
          using (StreamWriter HtmlFile = System.IO.File.CreateText(exportTargetDir + @"\" + m_CurrentProject.ProjectTitle + ".html"))
          {
            while ((line = tempHtmlReader.ReadLine()) != null)
            {
              line = line.Replace("!att_wgp_fname!", m_CurrentProject.ProjectTitle + ".wpm");
              line = line.Replace("!att_startview_xrot!", Convert.ToString(m_CurrentProject.StartViewXRotation, m_EnCult));
              line = line.Replace("!att_startview_yrot!", Convert.ToString(m_CurrentProject.StartViewYRotation, m_EnCult));
              line = line.Replace("!att_startview_zrot!", Convert.ToString(m_CurrentProject.StartViewZRotation, m_EnCult));
              HtmlFile.WriteLine(line);
            }
            // The explicit Close is followed by Dispose from the using block, and a second close
            // of a StreamWriter does nothing.
            HtmlFile.Close();
          }
        }
      }
    }

    /// <summary>
    /// Writes a complete HTML page whose contents depend on the project options. The assembly
    /// browser takes precedence over the layer browser because each place tests it first with
    /// else-if. BgType is 0 for solid, 1 for gradient, 2 for image, 3 for sky box, 4 for
    /// transparent and 5 for camera video; types 4 and 5 share the transparent canvas settings. The
    /// start angles are captured the same way as in the template path.
    /// </summary>
    private void WriteConfiguredModel(string exportTargetDir)
    {
      m_CaltanorWindow.SendRalrenixCommandString("get_information_string(calc(_vportAngleX+90,1))");
      m_CurrentProject.StartViewXRotation = Convert.ToSingle(m_CaltanorAppData.ResultString, m_EnCult.NumberFormat);
      m_CaltanorWindow.SendRalrenixCommandString("get_information_string(calc(_vportAngleY,1))");
      m_CurrentProject.StartViewYRotation = Convert.ToSingle(m_CaltanorAppData.ResultString, m_EnCult.NumberFormat);
      m_CaltanorWindow.SendRalrenixCommandString("get_information_string(calc(_vportAngleZ,1))");
      m_CurrentProject.StartViewZRotation = Convert.ToSingle(m_CaltanorAppData.ResultString, m_EnCult.NumberFormat);
      // Created with File.CreateText, so an existing page of the same name is overwritten. The
      // writer is closed by the Close call at the end of the method.
      StreamWriter HtmlFile = System.IO.File.CreateText(exportTargetDir + @"\" + m_CurrentProject.ProjectTitle + ".html");
      // write header
      HtmlFile.WriteLine(@"<!DOCTYPE html>");
      HtmlFile.WriteLine(@"<html>");
      HtmlFile.WriteLine(@"<head>");
      HtmlFile.WriteLine(@"  <title>WebGl-Publisher:" + m_CurrentProject.ProjectTitle + @" </title>");
      HtmlFile.WriteLine(@"  <meta http-equiv=""X-UA-Compatible"" content=""IE=Edge""/>");
      HtmlFile.WriteLine(@"  <meta name=""viewport"" content=""width=device-width, initial-scale=1"">");
      HtmlFile.WriteLine(@"  <meta name=""Description"" CONTENT=""WebGL-Publisher model."">");
      HtmlFile.WriteLine(@"  <meta name=""Keywords"" CONTENT=""WebGL, WebGL-Publisher, HTML 5"">");
      HtmlFile.WriteLine(@"");
      HtmlFile.WriteLine(@"  <style type=""text/css"">");
      HtmlFile.WriteLine(@"    .caltanorStyle select {font-size:100%; margin: 3px; margin-right: 4px; margin-left: 4px; padding: 4px; border:0px; color:#EEEEEE; background-color:#383838;}");
      HtmlFile.WriteLine(@"    .caltanorStyle button {font-size:100%; margin: 3px; margin-right: 4px; margin-left: 4px; padding: 5px; padding-right:8px; padding-left:8px; border:0px; color:#EEEEEE; background-color:#383838;}");
      HtmlFile.WriteLine(@"    .caltanorStyle label  {font-size:100%; margin: 4px; margin-right: -2px; margin-left: -2px; padding: 5px; padding-right:8px; padding-left:8px; border:0px; color:#EEEEEE; background-color:#383838;}");
      HtmlFile.WriteLine(@"    .caltanorStyle input[type=radio] {display: none;}");
      HtmlFile.WriteLine(@"    .caltanorStyle input[type=radio]:checked + label{background-color:#1E90FF;}");
      HtmlFile.WriteLine(@"    .caltanorStyle input[type=checkbox] {display: none;}");
      HtmlFile.WriteLine(@"    .caltanorStyle input[type=checkbox]:checked + label{font-size:100%; margin: 3px; margin-right: 4px; margin-left: 4px; padding: 5px; padding-right:8px; padding-left:8px; border:0px; background-color:#1E90FF;}");
      HtmlFile.WriteLine(@"    .caltanorStyle input[type=checkbox] + label{font-size:100%; margin: 3px; margin-right: 4px; margin-left: 4px; padding: 5px; padding-right:8px; padding-left:8px; border:0px; background-color:#383838;}");
      HtmlFile.WriteLine(@"  </style>");

      // The browser scripts are included before the window and model scripts. Only one browser
      // script is included, with the assembly browser winning when both options are set.
      if (m_CurrentProject.ShowAssemblyBrowser)
        HtmlFile.WriteLine(@"  <script type=""text/javascript"" src=""CaltanorScripts/CaltanorAssemblyBrowser.js""></script>");
      else if (m_CurrentProject.ShowLayerBrowser)
        HtmlFile.WriteLine(@"  <script type=""text/javascript"" src=""CaltanorScripts/CaltanorLayerBrowser.js""></script>");
      HtmlFile.WriteLine(@"  <script type=""text/javascript"" src=""CaltanorScripts/CaltanorWindowDefinition.js""></script>");
      HtmlFile.WriteLine(@"  <script type=""text/javascript"" src=""CaltanorScripts/CaltanorObjectDefinitions.js""></script>");
      HtmlFile.WriteLine(@"  <script type=""text/javascript"" src=""CaltanorScripts/CaltanorShaderDefinitions.js""></script>");
      HtmlFile.WriteLine(@"  <script type=""text/javascript"" src=""CaltanorScripts/CaltanorHelperFunctions.js""></script>");
      HtmlFile.WriteLine(@"  <script type=""text/javascript"" src=""CaltanorScripts/CaltanorShaderSources.js""></script>");
      HtmlFile.WriteLine(@"  <script type=""text/javascript"" src=""CaltanorScripts/CaltanorModelDefinition.js""></script>");
      HtmlFile.WriteLine(@"  <script type=""text/javascript"" src=""CaltanorScripts/ThirdPartyHelpers.js""></script>");
      // A camera background adds the browser adapter script here, and also the video variables,
      // video element, camera checkbox and camera functions further down. All of them test the
      // same BgType 5.
      if (m_CurrentProject.BgType==5)  // webrtcbackground
        HtmlFile.WriteLine(@"  <script src=""http://webrtc.github.io/adapter/adapter-latest.js""></script>");
      HtmlFile.WriteLine(@"  <script type=""text/javascript"">");
      HtmlFile.WriteLine(@"");
      HtmlFile.WriteLine(@"  var myCaltanorWindow;");
      HtmlFile.WriteLine(@"  var statusText;");
      HtmlFile.WriteLine(@"  var caltanorCanvas;");
      HtmlFile.WriteLine(@"  var toolTip;");
      if (m_CurrentProject.BgType==5)  // webrtcbackground
      {
        HtmlFile.WriteLine(@"  var videoElement;");
        HtmlFile.WriteLine(@"  var videoStream;");
      }
      if (m_CurrentProject.ShowAssemblyBrowser)
        HtmlFile.WriteLine(@"  var myAssemblyBrowser;");
      else if (m_CurrentProject.ShowLayerBrowser)
        HtmlFile.WriteLine(@"  var myLayerBrowser;");
      HtmlFile.WriteLine(@"");
      // The generated start function is called by the body's onload. It finds the page elements by
      // id, sizes the canvas unless the window size is fixed, creates the WebGL window, applies
      // the background and mouse mode, and starts loading the model.
      HtmlFile.WriteLine(@"  function caltanorWindowStart()");
      HtmlFile.WriteLine(@"  {");
      HtmlFile.WriteLine(@"");
      HtmlFile.WriteLine(@"    statusText = document.getElementById(""StatusText"");");
      HtmlFile.WriteLine(@"    caltanorCanvas = document.getElementById(""CaltanorCanvas"");");
      HtmlFile.WriteLine(@"    toolTip = document.getElementById(""ToolTippText"");");
      if (m_CurrentProject.BgType==5)  // webrtcbackground
      {
        HtmlFile.WriteLine(@"    videoElement = document.getElementById(""VideoElement"");");
        HtmlFile.WriteLine(@"    videoStream = null;");
      }
      // ResizeWindow is called only when the page has no fixed size. That matches the condition
      // under which the function itself is written further down.
      if(!m_CurrentProject.IsFixedWindowSize)
        HtmlFile.WriteLine(@"    ResizeWindow();");
      HtmlFile.WriteLine(@"");
      HtmlFile.WriteLine(@"    myCaltanorWindow = new CaltanorWindow(""CaltanorCanvas"");");
      HtmlFile.WriteLine(@"    if(myCaltanorWindow.isUsable)");
      HtmlFile.WriteLine(@"    {");
      HtmlFile.WriteLine(@"      if(myCaltanorWindow.checkWebGlUsage() < 0)");
      HtmlFile.WriteLine(@"      {");
      HtmlFile.WriteLine(@"        SetStatusText(myCaltanorWindow.getLastError().message);");
      HtmlFile.WriteLine(@"        return;");
      HtmlFile.WriteLine(@"      }");
      // Byte values print as plain integers, so culture does not affect this line.
      HtmlFile.WriteLine(@"      myCaltanorWindow.setBgColorRGB(" + m_CurrentProject.BgColor.R + "," + m_CurrentProject.BgColor.G + "," + m_CurrentProject.BgColor.B + ");");
      // JavaScriptStringEncode escapes quotes, backslashes and control characters, so the text
      // stays inside the script's string literal.
      HtmlFile.WriteLine(@"      myCaltanorWindow.setBgText(""" + System.Web.HttpUtility.JavaScriptStringEncode(m_CurrentProject.BgText) + @""");");
      // Only types 0, 1, 4 and 5 set a flag before initialisation. Types 2 and 3 are handled after
      // initWebGlWindow, and other values set nothing.
      if (m_CurrentProject.BgType==0) // solid background
        HtmlFile.WriteLine(@"      myCaltanorWindow.colGradient =false;");
      else if (m_CurrentProject.BgType==1) // gradient background
        HtmlFile.WriteLine(@"      myCaltanorWindow.colGradient = true;");
      else if(m_CurrentProject.BgType==4 || m_CurrentProject.BgType == 5) // transparent background
        HtmlFile.WriteLine(@"      myCaltanorWindow.useTransparentBackground = true;");
      HtmlFile.WriteLine(@"      if(myCaltanorWindow.initWebGlWindow() < 0)");
      HtmlFile.WriteLine(@"      {");
      HtmlFile.WriteLine(@"        SetStatusText(myCaltanorWindow.getLastError().message);");
      HtmlFile.WriteLine(@"        return;");
      HtmlFile.WriteLine(@"      }");
      HtmlFile.WriteLine(@"");
      // The image is loaded from CaltanorBitmaps, where the export handler copies
      // BgImageFullFileName under this same file name.
      if (m_CurrentProject.BgType==2) // image backgorund
        HtmlFile.WriteLine(@"      myCaltanorWindow.setBackgroundImage(""CaltanorBitmaps/"+m_CurrentProject.BgImageFileName+@""",false);");
      else if (m_CurrentProject.BgType==3) // sky box
      {
        HtmlFile.WriteLine(@"      myCaltanorWindow.setBgSkyBox(""" + m_CurrentProject.BgSkyBoxName + @""");");
        HtmlFile.WriteLine(@"      myCaltanorWindow.useSkyBoxBackground = true;");
      }
      HtmlFile.WriteLine(@"      myCaltanorWindow.useFrontAsTop = true;");
      HtmlFile.WriteLine(@"      myCaltanorWindow.setNotificationHandler(OnCaltanorNotification);");
      if (m_CurrentProject.Show1stPersonViewButton)
        HtmlFile.WriteLine(@"      myCaltanorWindow.handleArrowKeys = true;");
      else
        HtmlFile.WriteLine(@"      myCaltanorWindow.handleArrowKeys = false;");
      // Loads the .wpm file that the export command wrote next to the page.
      HtmlFile.WriteLine(@"      myCaltanorWindow.loadModelFromUrl(""" + m_CurrentProject.ProjectTitle + @".wpm"");");
      HtmlFile.WriteLine(@"      myCaltanorWindow.switchToPerspective(true);");
      // An initial mode of 0 writes movement and 1 writes zoom. Any other value, including 3,
      // writes rotation.
      if (m_CurrentProject.InitialMouseMode==0)
        HtmlFile.WriteLine(@"      myCaltanorWindow.setMouseModeToMovement();");
      else if (m_CurrentProject.InitialMouseMode == 1)
        HtmlFile.WriteLine(@"      myCaltanorWindow.setMouseModeToZoom();");
      else
        HtmlFile.WriteLine(@"      myCaltanorWindow.setMouseModeToRotation();");
      // The appended "\n" adds an extra blank line after the browser construction in the output.
      if (m_CurrentProject.ShowAssemblyBrowser)
        HtmlFile.WriteLine(@"      myAssemblyBrowser = new CaltanorAssemblyBrowser(""myAssemblyBrowser"",""AssemblyTable"");" + "\n");
      else if (m_CurrentProject.ShowLayerBrowser)
        HtmlFile.WriteLine(@"      myLayerBrowser = new CaltanorLayerBrowser(""myLayerBrowser"",""LayerTable"");" + "\n");
      
      HtmlFile.WriteLine(@"    }");
      HtmlFile.WriteLine(@"  }");
      HtmlFile.WriteLine(@"");
      HtmlFile.WriteLine(@"  function SetStatusText(newText)");
      HtmlFile.WriteLine(@"  {");
      HtmlFile.WriteLine(@"    statusText.innerHTML = newText;");
      HtmlFile.WriteLine(@"  }");
      HtmlFile.WriteLine(@"");
      // The generated handler splits the event text on '|'. Field 0 is the kind and field 1 the
      // subtype; field 2 is a message, or the x coordinate for highlights; field 3 is y, field 4 a
      // URL and field 5 the tooltip label.
      HtmlFile.WriteLine(@"  function OnCaltanorNotification (event)");
      HtmlFile.WriteLine(@"  {");
      HtmlFile.WriteLine(@"    var txtParts = event.data.split(""|"");");
      HtmlFile.WriteLine(@"    if(txtParts[0]==""CALTANOR_ERROR"")");
      HtmlFile.WriteLine(@"    {");
      HtmlFile.WriteLine(@"      SetStatusText(txtParts[2]);");
      HtmlFile.WriteLine(@"    }");
      HtmlFile.WriteLine(@"    else if(txtParts[0]==""CALTANOR_INFO"")");
      HtmlFile.WriteLine(@"    {");
      HtmlFile.WriteLine(@"      switch(txtParts[1])");
      HtmlFile.WriteLine(@"      {");
      HtmlFile.WriteLine(@"        case ""ModelLoading"":");
      HtmlFile.WriteLine(@"          SetStatusText(txtParts[2]);");
      HtmlFile.WriteLine(@"          break;");
      HtmlFile.WriteLine(@"        case ""ModelOpened"":");
      HtmlFile.WriteLine(@"          SetStatusText("""");");
      // Once the model has opened, the chosen browser builds its tree or layer list from the
      // loaded model.
      if (m_CurrentProject.ShowAssemblyBrowser)
      {
        HtmlFile.WriteLine(@"");
        HtmlFile.WriteLine(@"          myAssemblyBrowser.buildAssemblyTree(myCaltanorWindow.getCaltanorModel(),true);");
        HtmlFile.WriteLine(@"          myAssemblyBrowser.rebuildTreeViewTable();");
      }
      else if (m_CurrentProject.ShowLayerBrowser)
      {
        HtmlFile.WriteLine(@"");
        HtmlFile.WriteLine(@"          myLayerBrowser.buildLayerList(myCaltanorWindow.getCaltanorModel(),true);");
        HtmlFile.WriteLine(@"          myLayerBrowser.rebuildLayerViewTable();");
      }
      HtmlFile.WriteLine(@"          break;");
      HtmlFile.WriteLine(@"        case ""ModelDisplayed"":");
      HtmlFile.WriteLine(@"          if ((!myCaltanorWindow) || (!myCaltanorWindow.isUsable))");
      HtmlFile.WriteLine(@"            return;");
      // When the model is first displayed, it is turned to the angles captured from the desktop
      // view at export and zoomed to fit, so the browser opens on the same view.
      HtmlFile.WriteLine(@"          myCaltanorWindow.rotateSceneAbsolut(" + Convert.ToString(m_CurrentProject.StartViewXRotation, m_EnCult) + ", " + Convert.ToString(m_CurrentProject.StartViewYRotation, m_EnCult) + ", " + Convert.ToString(m_CurrentProject.StartViewZRotation, m_EnCult) + ",true);");
      HtmlFile.WriteLine(@"          myCaltanorWindow.zoomAll();");
      HtmlFile.WriteLine(@"          break;");
      HtmlFile.WriteLine(@"        case ""EntitySelectionHighlight"":");
      HtmlFile.WriteLine(@"          if(toolTip)");
      HtmlFile.WriteLine(@"          {");
      // The tooltip sits 10 pixels right of and 20 pixels above the reported point, for example at
      // 110px, 180px for a point at 100, 200.
      HtmlFile.WriteLine(@"            toolTip.style.left = (parseInt(txtParts[2])+10)+""px"";");
      HtmlFile.WriteLine(@"            toolTip.style.top = (parseInt(txtParts[3])-20)+""px"";");
      HtmlFile.WriteLine(@"            toolTip.innerHTML = ""&nbsp;"" + txtParts[5] +""&nbsp;"";");
      HtmlFile.WriteLine(@"            toolTip.style.display = ""block"";");
      HtmlFile.WriteLine(@"            caltanorCanvas.style.cursor = ""default"";");
      HtmlFile.WriteLine(@"          }");
      HtmlFile.WriteLine(@"          break;");
      HtmlFile.WriteLine(@"        case ""EntityUrlSelectionHighlight"":");
      HtmlFile.WriteLine(@"          if(toolTip)");
      HtmlFile.WriteLine(@"          {");
      HtmlFile.WriteLine(@"            toolTip.style.left = (parseInt(txtParts[2])+10) +""px"";");
      HtmlFile.WriteLine(@"            toolTip.style.top = (parseInt(txtParts[3])-20)+""px"";");
      HtmlFile.WriteLine(@"            toolTip.innerHTML = ""&nbsp;"" + txtParts[5] +""&nbsp;"";");
      HtmlFile.WriteLine(@"            toolTip.style.display = ""block"";");
      HtmlFile.WriteLine(@"            caltanorCanvas.style.cursor = ""pointer"";");
      HtmlFile.WriteLine(@"          }");
      HtmlFile.WriteLine(@"          break;");
      HtmlFile.WriteLine(@"        case ""EntitySelectionUnHighlight"":");
      HtmlFile.WriteLine(@"          if(toolTip)");
      HtmlFile.WriteLine(@"          {");
      HtmlFile.WriteLine(@"            toolTip.style.display = ""none"";");
      HtmlFile.WriteLine(@"            caltanorCanvas.style.cursor = ""default"";");
      HtmlFile.WriteLine(@"          }");
      HtmlFile.WriteLine(@"          break;");
      HtmlFile.WriteLine(@"        case ""EntityUrlSelected"":");
      HtmlFile.WriteLine(@"          window.open (txtParts[4],""mywindow"");");
      HtmlFile.WriteLine(@"          break;");
      HtmlFile.WriteLine(@"      }");
      HtmlFile.WriteLine(@"    }");
      HtmlFile.WriteLine(@"  }");
      HtmlFile.WriteLine(@"");

      // write perspective/parallel view switch event handler
      if (m_CurrentProject.Show1stPersonViewButton)
      {
        // With the first-person button present, the perspective checkbox is forced back to checked
        // while first-person view is active, so orthographic view cannot be chosen in that mode.
        if (m_CurrentProject.ShowPerspectiveButton)
        {
          HtmlFile.WriteLine(@"  function Switch2Perspective(theCheckbox)");
          HtmlFile.WriteLine(@"  {");
          HtmlFile.WriteLine(@"    if(myCaltanorWindow.isUsable)");
          HtmlFile.WriteLine(@"    {");
          HtmlFile.WriteLine(@"      if(myCaltanorWindow.getFirstPersonViewState() == true)");
          HtmlFile.WriteLine(@"      {");
          HtmlFile.WriteLine(@"        theCheckbox.checked = true;");
          HtmlFile.WriteLine(@"        return;");
          HtmlFile.WriteLine(@"      }");
          HtmlFile.WriteLine(@"      else");
          HtmlFile.WriteLine(@"      {");
          HtmlFile.WriteLine(@"        if(theCheckbox.checked)");
          HtmlFile.WriteLine(@"          myCaltanorWindow.switchToPerspective(true);");
          HtmlFile.WriteLine(@"        else");
          HtmlFile.WriteLine(@"          myCaltanorWindow.switchToOrtho(true);");
          HtmlFile.WriteLine(@"      }");
          HtmlFile.WriteLine(@"    }");
          HtmlFile.WriteLine(@"  }");
          HtmlFile.WriteLine(@"");
        }
        // Turning first-person view on relabels the zoom and rotate buttons "Go" and "Turn",
        // checks Perspective, and switches to zoom mode with only the zoom radio checked. Turning
        // it off returns to model view, restores the labels, and unchecks Perspective when the
        // view is orthographic. Each element is checked for existence because the matching buttons
        // may not be written.
        HtmlFile.WriteLine(@"  function Switch2FirstPersonView(theCheckbox)");
        HtmlFile.WriteLine(@"  {");
        HtmlFile.WriteLine(@"    var zoomLabel = document.getElementById(""MouseZoomLabel"");");
        HtmlFile.WriteLine(@"    var rotateLabel = document.getElementById(""MouseRotateLabel"");");
        HtmlFile.WriteLine(@"    var perspectiveButton = document.getElementById(""Perspective"");");
        HtmlFile.WriteLine(@"    var zoomButton= document.getElementById(""MouseZoom"");");
        HtmlFile.WriteLine(@"    var rotateButton = document.getElementById(""MouseRotate"");");
        HtmlFile.WriteLine(@"    var moveButton = document.getElementById(""MouseMove"");");
        HtmlFile.WriteLine(@"    var selectButton = document.getElementById(""MouseSelect"");");
        HtmlFile.WriteLine(@"");
        HtmlFile.WriteLine(@"    if(myCaltanorWindow.isUsable)");
        HtmlFile.WriteLine(@"    {");
        HtmlFile.WriteLine(@"      if(theCheckbox.checked)");
        HtmlFile.WriteLine(@"      {");
        HtmlFile.WriteLine(@"        if(zoomLabel)");
        HtmlFile.WriteLine(@"          zoomLabel.innerHTML = ""Go"";");
        HtmlFile.WriteLine(@"        if(rotateLabel)");
        HtmlFile.WriteLine(@"          rotateLabel.innerHTML = ""Turn"";");
        HtmlFile.WriteLine(@"");
        HtmlFile.WriteLine(@"        myCaltanorWindow.switchTo1stPersonView(true);");
        HtmlFile.WriteLine(@"");
        HtmlFile.WriteLine(@"        if(perspectiveButton)");
        HtmlFile.WriteLine(@"          perspectiveButton.checked = true;");
        HtmlFile.WriteLine(@"");
        HtmlFile.WriteLine(@"        myCaltanorWindow.setMouseModeToZoom();");
        HtmlFile.WriteLine(@"        if(zoomButton)");
        HtmlFile.WriteLine(@"          zoomButton.checked = true;");
        HtmlFile.WriteLine(@"        if(rotateButton)");
        HtmlFile.WriteLine(@"          rotateButton.checked = false;");
        HtmlFile.WriteLine(@"        if(moveButton)");
        HtmlFile.WriteLine(@"          moveButton.checked = false;");
        HtmlFile.WriteLine(@"        if(selectButton)");
        HtmlFile.WriteLine(@"          selectButton.checked = false;");
        HtmlFile.WriteLine(@"");
        HtmlFile.WriteLine(@"      }");
        HtmlFile.WriteLine(@"      else");
        HtmlFile.WriteLine(@"      {");
        HtmlFile.WriteLine(@"        myCaltanorWindow.switchToModelView(true);");
        HtmlFile.WriteLine(@"");
        HtmlFile.WriteLine(@"        if(zoomLabel)");
        HtmlFile.WriteLine(@"          zoomLabel.innerHTML = ""Zoom"";");
        HtmlFile.WriteLine(@"        if(rotateLabel)");
        HtmlFile.WriteLine(@"          rotateLabel.innerHTML = ""Rotate"";");
        HtmlFile.WriteLine(@"        if((myCaltanorWindow.isOrthoView)&&(perspectiveButton))");
        HtmlFile.WriteLine(@"          perspectiveButton.checked = false;");
        HtmlFile.WriteLine(@"");
        HtmlFile.WriteLine(@"      }");
        HtmlFile.WriteLine(@"    }//if(myCaltanorWindow.isUsable)");
        HtmlFile.WriteLine(@"  }");
        HtmlFile.WriteLine(@"");
      }
      else if (m_CurrentProject.ShowPerspectiveButton)
      {
        HtmlFile.WriteLine(@"  function Switch2Perspective(theCheckbox)");
        HtmlFile.WriteLine(@"  {");
        HtmlFile.WriteLine(@"    if(myCaltanorWindow.isUsable)");
        HtmlFile.WriteLine(@"    {");
        HtmlFile.WriteLine(@"      if(theCheckbox.checked)");
        HtmlFile.WriteLine(@"        myCaltanorWindow.switchToPerspective(true);");
        HtmlFile.WriteLine(@"      else");
        HtmlFile.WriteLine(@"        myCaltanorWindow.switchToOrtho(true);");
        HtmlFile.WriteLine(@"    }");
        HtmlFile.WriteLine(@"  }");
        HtmlFile.WriteLine(@"");
      }

      // write switch to stereo function
      if (m_CurrentProject.ShowStereoButton)
      {
        // The stereo handler switches on the window's current stereo state rather than on the
        // control, then sets the control to match and zooms to fit.
        HtmlFile.WriteLine(@"  function Switch2StereoMode(theCheckbox)");
        HtmlFile.WriteLine(@"  {");
        HtmlFile.WriteLine(@"    if(myCaltanorWindow.isUsable)");
        HtmlFile.WriteLine(@"    {");
        HtmlFile.WriteLine(@"      if(myCaltanorWindow.getStereoRenderingState()==true)");
        HtmlFile.WriteLine(@"      {");
        HtmlFile.WriteLine(@"        myCaltanorWindow.enableStereoRendering(false);");
        HtmlFile.WriteLine(@"        theCheckbox.checked = false;");
        HtmlFile.WriteLine(@"      }");
        HtmlFile.WriteLine(@"      else");
        HtmlFile.WriteLine(@"      {");
        HtmlFile.WriteLine(@"        myCaltanorWindow.enableStereoRendering(true);");
        HtmlFile.WriteLine(@"        theCheckbox.checked = true;");
        HtmlFile.WriteLine(@"      }");
        HtmlFile.WriteLine(@"      myCaltanorWindow.zoomAll();");
        HtmlFile.WriteLine(@"    }");
        HtmlFile.WriteLine(@"  }");
        HtmlFile.WriteLine(@"");
      }

      // write maximized-window manipulation function
      if (!m_CurrentProject.IsFixedWindowSize)
      {
        // The generated resize function fits the canvas to the browser window: width minus 15 and
        // height minus toolbar height minus 45. For a 1280x800 window with a 40-pixel toolbar,
        // this gives a 1265x715 canvas. The status text moves to 15 pixels below the toolbar, and
        // the browser table to 30 pixels below it.
        HtmlFile.WriteLine(@"  function ResizeWindow()");
        HtmlFile.WriteLine(@"  {");
        HtmlFile.WriteLine(@"    var xSize = window.innerWidth;");
        HtmlFile.WriteLine(@"    var ySize = window.innerHeight;");
        HtmlFile.WriteLine(@"    var tbHeight = document.getElementById(""CaltanorToolbar"").offsetHeight;");
        if (m_CurrentProject.ShowAssemblyBrowser)
          HtmlFile.WriteLine(@"    var assemblyTable = document.getElementById(""AssemblyTable"");");
        else if (m_CurrentProject.ShowLayerBrowser)
          HtmlFile.WriteLine(@"    var layerTable = document.getElementById(""LayerTable"");");
        HtmlFile.WriteLine(@"    caltanorCanvas.width=xSize-15;");
        HtmlFile.WriteLine(@"    caltanorCanvas.height=ySize-tbHeight-45;");
        HtmlFile.WriteLine(@"");
        HtmlFile.WriteLine(@"    if((myCaltanorWindow)&&(myCaltanorWindow.isUsable))");
        HtmlFile.WriteLine(@"    {");
        HtmlFile.WriteLine(@"      var canvas = myCaltanorWindow.getCanvas();");
        HtmlFile.WriteLine(@"      myCaltanorWindow.resizeContext(canvas.width,canvas.height);");
        HtmlFile.WriteLine(@"    }");
        HtmlFile.WriteLine(@"    statusText.style.top = (parseInt(tbHeight) + 15) + ""px"";");
        // The camera video element is given the canvas size so that it lies exactly under the
        // transparent canvas.
        if (m_CurrentProject.BgType==5)
        {
          HtmlFile.WriteLine(@"    videoElement.width=caltanorCanvas.width;");
          HtmlFile.WriteLine(@"    videoElement.height=caltanorCanvas.height;");
        }
        if (m_CurrentProject.ShowAssemblyBrowser)
          HtmlFile.WriteLine(@"  assemblyTable.style.top=(parseInt(tbHeight)+30)+""px"";");
        else if (m_CurrentProject.ShowLayerBrowser)
          HtmlFile.WriteLine(@"  layerTable.style.top=(parseInt(tbHeight)+30)+""px"";");
        HtmlFile.WriteLine(@"  }");
        HtmlFile.WriteLine(@"");
      }
      // Option 0 "Start" restores the captured export angles and zooms to fit. Options 1 to 7 pick
      // standard views in the same order as the option list written in the toolbar below, so the
      // two lists must stay in step.
      if (m_CurrentProject.ShowStandardViewsButton)
      {
        HtmlFile.WriteLine(@"  function switchView(viewSelection, caltanorWindow)");
        HtmlFile.WriteLine(@"  {");
        HtmlFile.WriteLine(@"    if((!caltanorWindow)||(!caltanorWindow.isUsable))");
        HtmlFile.WriteLine(@"      return;");
        HtmlFile.WriteLine(@"");
        HtmlFile.WriteLine(@"    switch(viewSelection.selectedIndex)");
        HtmlFile.WriteLine(@"    {");
        HtmlFile.WriteLine(@"      case 0:");
        HtmlFile.WriteLine(@"        caltanorWindow.rotateSceneAbsolut(" + Convert.ToString(m_CurrentProject.StartViewXRotation, m_EnCult) + ", " + Convert.ToString(m_CurrentProject.StartViewYRotation, m_EnCult) + ", " + Convert.ToString(m_CurrentProject.StartViewZRotation, m_EnCult) + ",true);");
        HtmlFile.WriteLine(@"        caltanorWindow.zoomAll();");
        HtmlFile.WriteLine(@"        break;");
        HtmlFile.WriteLine(@"      case 1:");
        HtmlFile.WriteLine(@"        caltanorWindow.showOglStdView(""Front"");");
        HtmlFile.WriteLine(@"        break;");
        HtmlFile.WriteLine(@"      case 2:");
        HtmlFile.WriteLine(@"        caltanorWindow.showOglStdView(""Back"");");
        HtmlFile.WriteLine(@"        break;");
        HtmlFile.WriteLine(@"      case 3:");
        HtmlFile.WriteLine(@"        caltanorWindow.showOglStdView(""Left"");");
        HtmlFile.WriteLine(@"        break;");
        HtmlFile.WriteLine(@"      case 4:");
        HtmlFile.WriteLine(@"        caltanorWindow.showOglStdView(""Right"");");
        HtmlFile.WriteLine(@"        break;");
        HtmlFile.WriteLine(@"      case 5:");
        HtmlFile.WriteLine(@"        caltanorWindow.showOglStdView(""Top"");");
        HtmlFile.WriteLine(@"        break;");
        HtmlFile.WriteLine(@"      case 6:");
        HtmlFile.WriteLine(@"        caltanorWindow.showOglStdView(""Bottom"");");
        HtmlFile.WriteLine(@"        break;");
        HtmlFile.WriteLine(@"      case 7:");
        HtmlFile.WriteLine(@"        caltanorWindow.showOglStdView(""ISO"");");
        HtmlFile.WriteLine(@"        break;");
        HtmlFile.WriteLine(@"    }");
        HtmlFile.WriteLine(@"  }");
        HtmlFile.WriteLine(@"");
      }
      // Checking the camera box asks the browser for a video stream and plays it in the video
      // element. Unchecking pauses the video, stops every video track and clears the source.
      // Browsers without getUserMedia get the box unchecked and a status message.
      if (m_CurrentProject.BgType==5) // webrtcbackground
      {
        HtmlFile.WriteLine(@"  function switchCamera(theCheckbox)");
        HtmlFile.WriteLine(@"  {");
        HtmlFile.WriteLine(@"    var contraints = null;");
        HtmlFile.WriteLine(@"    if (navigator.mediaDevices.getUserMedia)");
        HtmlFile.WriteLine(@"    {");
        HtmlFile.WriteLine(@"      if(theCheckbox.checked)");
        HtmlFile.WriteLine(@"      {");
        HtmlFile.WriteLine(@"        constraints = {video: { }};");
        HtmlFile.WriteLine(@"        navigator.mediaDevices.getUserMedia(constraints).");
        HtmlFile.WriteLine(@"          then(handleVideo).catch(handleVideoError);");
        HtmlFile.WriteLine(@"      }");
        HtmlFile.WriteLine(@"      else");
        HtmlFile.WriteLine(@"      {");
        HtmlFile.WriteLine(@"        videoElement.pause();");
        HtmlFile.WriteLine(@"        stopVideoStream(videoStream);");
        HtmlFile.WriteLine(@"        videoElement.src = """";");
        HtmlFile.WriteLine(@"      }");
        HtmlFile.WriteLine(@"    }");
        HtmlFile.WriteLine(@"    else");
        HtmlFile.WriteLine(@"    {");
        HtmlFile.WriteLine(@"      theCheckbox.checked = false;");
        HtmlFile.WriteLine(@"      SetStatusText(""your browser does not support getUserMedia function"");");
        HtmlFile.WriteLine(@"    }");
        HtmlFile.WriteLine(@"  }");
        HtmlFile.WriteLine(@"");
        HtmlFile.WriteLine(@"  function handleVideo(stream)");
        HtmlFile.WriteLine(@"  {");
        HtmlFile.WriteLine("  \tvideoStream = stream;");
        HtmlFile.WriteLine(@"    videoElement.srcObject = stream;");
        HtmlFile.WriteLine(@"    videoElement.play();");
        HtmlFile.WriteLine(@"  }");
        HtmlFile.WriteLine(@"");
        HtmlFile.WriteLine(@"  function handleVideoError(error)");
        HtmlFile.WriteLine(@"  {");
        HtmlFile.WriteLine(@"    SetStatusText('getUserMedia error: ' + error.name);");
        HtmlFile.WriteLine(@"  }");
        HtmlFile.WriteLine(@"");
        HtmlFile.WriteLine(@"  function stopVideoStream (stream)");
        HtmlFile.WriteLine(@"  {");
        HtmlFile.WriteLine(@"    var tracks = stream.getVideoTracks();");
        HtmlFile.WriteLine(@"    for ( var i =0; i<tracks.length; i++)");
        HtmlFile.WriteLine(@"    {");
        HtmlFile.WriteLine(@"      tracks[i].stop();");
        HtmlFile.WriteLine(@"    }");
        HtmlFile.WriteLine(@"  }");
        HtmlFile.WriteLine(@"");
      }
      HtmlFile.WriteLine(@"  </script>");
      HtmlFile.WriteLine(@"</head>");
      HtmlFile.WriteLine(@"");
      // onresize is added only for a page that is not fixed-size, because ResizeWindow exists only
      // then.
      if (m_CurrentProject.IsFixedWindowSize)
      {
        HtmlFile.WriteLine(@"<body style=""background-color:#57616B; color:#CCCCCC; font-family:Arial,Helvetica,Geneva,Sans-serif;"" onload=""javascript:caltanorWindowStart()"">");
      }
      else
      {
        HtmlFile.WriteLine(@"<body style=""background-color:#57616B; color:#CCCCCC; font-family:Arial,Helvetica,Geneva,Sans-serif;"" onload=""javascript:caltanorWindowStart()"" onresize=""javascript:ResizeWindow()"">");
      }
      // write html body
      HtmlFile.WriteLine(@"  <form name=""ControlForm"">");
      HtmlFile.WriteLine(@"    <div id=""CaltanorToolbar"" class=""caltanorStyle"" style=""font-size:90%;"">");

      // The mouse-mode radios share the name "radio", so only one can be checked. The one
      // pre-checked matches InitialMouseMode: 0 move, 1 zoom, 2 rotate, 3 select. The ids
      // MouseMove, MouseZoom, MouseRotate and MouseSelect are the ones the first-person script
      // looks up.
      if (m_CurrentProject.ShowMoveButton)
      {
        if (m_CurrentProject.InitialMouseMode==0)
          HtmlFile.WriteLine(@"      <input type=""radio"" id=""MouseMove"" name=""radio"" onclick=""javascript:myCaltanorWindow.setMouseModeToMovement()"" checked=""checked"" /><label for=""MouseMove"">Move</label>");
        else
          HtmlFile.WriteLine(@"      <input type=""radio"" id=""MouseMove"" name=""radio"" onclick=""javascript:myCaltanorWindow.setMouseModeToMovement()"" /><label for=""MouseMove"">Move</label>");
      }
      if (m_CurrentProject.ShowZoomButton)
      {
        if (m_CurrentProject.InitialMouseMode==1)
          HtmlFile.WriteLine(@"      <input type=""radio"" id=""MouseZoom"" name=""radio"" onclick=""javascript:myCaltanorWindow.setMouseModeToZoom()""/ checked=""checked""><label id=""MouseZoomLabel"" for=""MouseZoom"">Zoom</label>");
        else
          HtmlFile.WriteLine(@"      <input type=""radio"" id=""MouseZoom"" name=""radio"" onclick=""javascript:myCaltanorWindow.setMouseModeToZoom()""/><label id=""MouseZoomLabel"" for=""MouseZoom"">Zoom</label>");
      }
      if (m_CurrentProject.ShowRotateButton)
      {
        if (m_CurrentProject.InitialMouseMode==2)
          HtmlFile.WriteLine(@"      <input type=""radio"" id=""MouseRotate"" name=""radio"" onclick=""javascript:myCaltanorWindow.setMouseModeToRotation()"" checked=""checked""/><label id=""MouseRotateLabel"" for=""MouseRotate"">Rotate</label>");
        else
          HtmlFile.WriteLine(@"      <input type=""radio"" id=""MouseRotate"" name=""radio"" onclick=""javascript:myCaltanorWindow.setMouseModeToRotation()""/><label id=""MouseRotateLabel"" for=""MouseRotate"">Rotate</label>");
      }
      if (m_CurrentProject.ShowSelectButton)
      {
        if (m_CurrentProject.InitialMouseMode ==3)
          HtmlFile.WriteLine(@"      <input type=""radio"" id=""MouseSelect"" name=""radio"" onclick=""javascript:myCaltanorWindow.setMouseModeToSelection()"" checked=""checked""/><label for=""MouseSelect"">Select</label>");
        else
          HtmlFile.WriteLine(@"      <input type=""radio"" id=""MouseSelect"" name=""radio"" onclick=""javascript:myCaltanorWindow.setMouseModeToSelection()""/><label for=""MouseSelect"">Select</label>");
      }
      if (m_CurrentProject.ShowZoomAllButton)
        HtmlFile.WriteLine(@"      <button name=""ZoomAll"" type=""button"" value=""Zoom All"" alt=""Zoom All"" onclick=""javascript:myCaltanorWindow.zoomAll()"">Zoom All</button>");
      // Starts checked to match the switchToPerspective(true) call in the generated start
      // function.
      if (m_CurrentProject.ShowPerspectiveButton)
        HtmlFile.WriteLine(@"      <input type=""checkbox"" id=""Perspective"" name=""checkbox"" onclick=""javascript:Switch2Perspective(this)"" checked=""checked""/><label for=""Perspective"">Perspective</label>");
      if (m_CurrentProject.Show1stPersonViewButton)
        HtmlFile.WriteLine(@"      <input type=""checkbox"" id=""FirstPersonView"" name=""checkbox"" onclick=""javascript:Switch2FirstPersonView(this)""/><label for=""FirstPersonView"">1st person view</label>");
      if(m_CurrentProject.BgType == 5) // webrtcbackground
        HtmlFile.WriteLine("    \t<input type=\"checkbox\" id=\"ActivateCamera\" name=\"radio\" onclick=\"javascript:switchCamera(this)\"/><label for=\"ActivateCamera\">Activate camera</label>");
      // Uses the separate name "radio2", so the stereo switch does not clear the mouse-mode
      // selection.
      if (m_CurrentProject.ShowStereoButton)
        HtmlFile.WriteLine(@"      <input type=""radio"" id=""StereoSwitch"" name=""radio2"" onclick=""javascript:Switch2StereoMode(this)""/><label for=""StereoSwitch"">Stereo</label>");
      // Option order Start, Front, Back, Left, Right, Top, Bottom, ISO matches the case numbers 0
      // to 7 of switchView.
      if (m_CurrentProject.ShowStandardViewsButton)
      {
        HtmlFile.WriteLine(@"      <select size=""1"" length=50 id=""ViewSelection"" onchange=""javascript:switchView(this,myCaltanorWindow)"">");
        HtmlFile.WriteLine(@"      <option>Start</option>");
        HtmlFile.WriteLine(@"      <option>Front</option>");
        HtmlFile.WriteLine(@"      <option>Back</option>");
        HtmlFile.WriteLine(@"      <option>Left</option>");
        HtmlFile.WriteLine(@"      <option>Right</option>");
        HtmlFile.WriteLine(@"      <option>Top</option>");
        HtmlFile.WriteLine(@"      <option>Bottom</option>");
        HtmlFile.WriteLine(@"      <option>ISO</option>");
        HtmlFile.WriteLine(@"      </select> <br>");
      }
      HtmlFile.WriteLine(@"    </div>");
      // For transparent and camera backgrounds the canvas is absolutely positioned at z-index 1,
      // above the video area at z-index 0. A fixed-size page sets width and height from WinSizeX
      // and WinSizeY, while other pages are sized by ResizeWindow.
      if (m_CurrentProject.BgType==4 || m_CurrentProject.BgType==5)
      {
        if (m_CurrentProject.IsFixedWindowSize)
          HtmlFile.WriteLine(@"    <canvas id=""CaltanorCanvas"" style=""touch-action: none; position:absolute; z-index:1;"" width=""" + m_CurrentProject.WinSizeX + @""" height=""" + m_CurrentProject.WinSizeY + @"""></canvas>");
        else
          HtmlFile.WriteLine(@"    <canvas id=""CaltanorCanvas"" style=""touch-action: none; position:absolute; z-index:1;""></canvas>");
      }
      else
      {
        if (m_CurrentProject.IsFixedWindowSize)
          HtmlFile.WriteLine(@"    <canvas id=""CaltanorCanvas"" style=""touch-action: none;"" width=""" + m_CurrentProject.WinSizeX + @""" height=""" + m_CurrentProject.WinSizeY + @"""></canvas>");
        else
          HtmlFile.WriteLine(@"    <canvas id=""CaltanorCanvas"" style=""touch-action: none;""></canvas>");
      }
      
      // The ids StatusText and ToolTippText must match the ids that the start function looks up.
      HtmlFile.WriteLine(@"    <div id=""StatusText"" style=""position:absolute; top:45px; left:10px; color:#CCCCCC; font-family:Arial,Helvetica,Geneva,Sans-serif; font-size:14px;""></div>");
      HtmlFile.WriteLine(@"    <div id=""ToolTippText"" style=""position:absolute; display:none; color:#000000; background-color:#FFFFFF;""></div>");
      if (m_CurrentProject.BgType==5) // webrtcbackground        
        HtmlFile.WriteLine(@"    <div id=""VideoArea"" style=""position:absolute; z-index:0; color:#CCCCCC; font-family:Arial,Helvetica,Geneva,Sans-serif; font-size:18px;""><video autoplay=""true"" id=""VideoElement""></video></div>");
      // The table ids AssemblyTable and LayerTable are the ones passed to the browser constructors
      // and moved by ResizeWindow. With transparent or camera backgrounds the table gets z-index 1
      // so it stays above the video.
      if (m_CurrentProject.ShowAssemblyBrowser)
      {
        if (m_CurrentProject.BgType == 4 || m_CurrentProject.BgType == 5)
          HtmlFile.WriteLine(@"    <table border=""0"" cellpadding=""0"" cellspacing=""0"" id=""AssemblyTable"" style=""position:absolute; top:60px; left:10px; z-index:1; font-weight:bold; color:#FFFFFF;"">");
        else
          HtmlFile.WriteLine(@"    <table border=""0"" cellpadding=""0"" cellspacing=""0"" id=""AssemblyTable"" style=""position:absolute; top:60px; left:10px; font-weight:bold; color:#FFFFFF;"">");
        HtmlFile.WriteLine(@"      <thead style=""font-size:14px;"">");
        HtmlFile.WriteLine(@"        <tr>");
        HtmlFile.WriteLine(@"          <th height=""30"" align=left>Component&nbsp;</th>");
        HtmlFile.WriteLine(@"          <th align=left>Show&nbsp;</th>");
        HtmlFile.WriteLine(@"          <th align=left>Highlight&nbsp;</th>");
        HtmlFile.WriteLine(@"        </tr>");
        HtmlFile.WriteLine(@"      </thead>");
        HtmlFile.WriteLine(@"      <tbody style=""font-size:12px;"">");
        HtmlFile.WriteLine(@"      </tbody>");
        HtmlFile.WriteLine(@"    </table>");
      }
      else if (m_CurrentProject.ShowLayerBrowser)
      {
        if (m_CurrentProject.BgType == 4 || m_CurrentProject.BgType == 5)
          HtmlFile.WriteLine(@"    <table border=""0"" cellpadding=""0"" cellspacing=""0"" id=""LayerTable"" style=""position:absolute; top:60px; left:10px; z-index:1; font-weight:bold; color:#FFFFFF;"">");
        else
          HtmlFile.WriteLine(@"    <table border=""0"" cellpadding=""0"" cellspacing=""0"" id=""LayerTable"" style=""position:absolute; top:60px; left:10px; font-weight:bold; color:#FFFFFF;"">");
        HtmlFile.WriteLine(@"      <thead style=""font-size:14px;"">");
        HtmlFile.WriteLine(@"        <tr>");
        HtmlFile.WriteLine(@"          <th height=""30"" align=left>Layer&nbsp;</th>");
        HtmlFile.WriteLine(@"          <th align=left>Show&nbsp;</th>");
        HtmlFile.WriteLine(@"          <th align=left>Highlight&nbsp;</th>");
        HtmlFile.WriteLine(@"        </tr>");
        HtmlFile.WriteLine(@"      </thead>");
        HtmlFile.WriteLine(@"      <tbody style=""font-size:12px;"">");
        HtmlFile.WriteLine(@"      </tbody>");
        HtmlFile.WriteLine(@"    </table>");
      }
      HtmlFile.WriteLine(@"  </form>");
      HtmlFile.WriteLine(@"</body>");
      HtmlFile.WriteLine(@"</html>");
      // Closing flushes the buffered lines to the file.
      HtmlFile.Close();
    }



    /// <summary>
    /// Relabels the ribbon for German or Spanish input languages, chosen by the culture's English
    /// name. For any other language nothing is changed here.
    /// </summary>
    private void translateUI()
    {
      if (m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
      {
        MenuSettings.Header = "Einstellungen";
        MenuHelp.Header = "Hilfe";
        MenuExit.Header = "Exit";
        MRUList.Header = "Letzte Dokumente";
        OpenSaveGroup.Header = "Öffnen / Speichern";
        NewButton.Label = "Neu";
        NewButton.ToolTip = "Bereinigt das Projekt";
        OpenButton.Label = "Öffnen";
        OpenButton.ToolTip = "Öffnet wpp Dateien und importiert unterstützte Formate";
        SaveButton.Label = "Speichern";
        SaveButton.ToolTip = "Speichert das aktuelle Modell in einer wpp Datei";
        SaveAsButton.Label = "Speichern unter";
        SaveAsButton.ToolTip = "Speichert das aktuelle Modell in einer wpp Datei unter einem neuen Namen";
        DesignGroup.Header = "Design";
        DesignButton.Label = "Design";
        DesignButton.ToolTip = "Startet den Designer Dialog für die Modelldarstellung";
        ExportGroup.Header = "Export";
        ExportButton.Label = "Export";
        ExportButton.ToolTip = "Exportiert das aktuelle Modell in eine WebGL Darstellung (html)";
        ViewGroup.Header = "Ansichtensteuerung";
        MoveButton.Label = "Verschieben";
        MoveButton.ToolTip = "Verschiebt das aktuelle Modell";
        RotateButton.Label = "Rotieren";
        RotateButton.ToolTip = "Rotiert das aktuelle Modell";
        ZoomButton.Label = "Vergrößern";
        ZoomButton.ToolTip = "Vergrößert das aktuelle Modell";
        PerspectiveButton.Label = "Perspektive";
        PerspectiveButton.ToolTip = "Schaltet auf perspektifische Ansicht um";
        ZoomAllButton.Label = "Alles darstellen";
        ZoomAllButton.ToolTip = "Zeigt den kompletten Modellinhalt";
        StdViewsButton.Label = "Standard Ansichten";
        StdViewsButton.ToolTip = "Zeigt Standard-Ansichten vom Modell an";
        ViewFromIsoEntry.Header = "Isometrisch";
        ViewFromLeftEntry.Header = "Von links";
        ViewFromRightEntry.Header = "Von rechts";
        ViewFromTopEntry.Header = "Von oben";
        ViewFromBottomEntry.Header = "Von unten";
        ViewFromFrontEntry.Header = "Von vorne";
        ViewFromBackEntry.Header = "Von hinten";

      }
      else if (m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
      {
        MenuSettings.Header = "Configuración";
        MenuHelp.Header = "Ayuda";
        MenuExit.Header = "Salir";
        MRUList.Header = "Úlltimo documento";
        OpenSaveGroup.Header = "Abrir/ Guardar";
        NewButton.Label = "Nuevo";
        NewButton.ToolTip = "Modifica el proyecto";
        OpenButton.Label = "Abrir";
        OpenButton.ToolTip = "Abre archivos de WPP e importa formatos apoyados";
        SaveButton.Label = "Guardar";
        SaveButton.ToolTip = "Guarda el modelo actual en un archivo wpp";
        SaveAsButton.Label = "Guardar bajo";
        SaveAsButton.ToolTip = "Guarda el modelo en un archivo de WPP con un nuevo nombre";
        DesignGroup.Header = "Diseño";
        DesignButton.Label = "Diseño";
        DesignButton.ToolTip = "Inicia el diálogo de disenador para la presentación del modelo";
        ExportGroup.Header = "Exportar";
        ExportButton.Label = "Exportar";
        ExportButton.ToolTip = "Exporta el modelo actual en una presentción de WebGL (html)";
        ViewGroup.Header = "Ver control";
        MoveButton.Label = "Mover";
        MoveButton.ToolTip = "Mueve el modelo actual";
        RotateButton.Label = "Rotar";
        RotateButton.ToolTip = "Rotar el modelo actual";
        ZoomButton.Label = "Ampliar";
        ZoomButton.ToolTip = "Ampliar el modelo actual";
        PerspectiveButton.Label = "Perspectiva";
        PerspectiveButton.ToolTip = "Cambia a la vista perspectiva";
        ZoomAllButton.Label = "Deplegar todo";
        ZoomAllButton.ToolTip = "Muestra el contenido del modelo completamente";
        StdViewsButton.Label = "Vistas estándar";
        StdViewsButton.ToolTip = "Muestra las vistas estándar del modelo";
        ViewFromIsoEntry.Header = "Isométrico ";
        ViewFromLeftEntry.Header = "Desde la izquierda";
        ViewFromRightEntry.Header = "Desde la derecha";
        ViewFromTopEntry.Header = "Desde arriba";
        ViewFromBottomEntry.Header = "Desde abajo";
        ViewFromFrontEntry.Header = "Desde frente";
        ViewFromBackEntry.Header = "Desde atrás";
      }
    }

   /// <summary>
   /// Runs on its own thread. When the updater executable exists, it waits ten seconds, starts the
   /// updater with "/silent", and releases the process handle without waiting for the updater to
   /// exit.
   /// </summary>
   private static void StartSilent()
    {
      if (File.Exists(updaterModulePath)==true)
      {
        System.Threading.Thread.Sleep(10000);
        System.Diagnostics.Process p = System.Diagnostics.Process.Start(updaterModulePath, "/silent");
        p.Close();
      }
    }

   /// <summary>
   /// Sends view_show with the ISO standard view and the argument 20, unlike the ISO menu entry,
   /// which sends 10.
   /// </summary>
   private void RibbonSplitButton_Click(object sender, RoutedEventArgs e)
   {
     m_CaltanorWindow.SendRalrenixCommandString("view_show(STD_ISO, 20)");
   }

  }
}
