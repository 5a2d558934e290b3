/*
 * Holds one publishing project's viewer settings in memory and moves them to and from an INI file
 * through the Windows profile functions in Helpers. The constructor creates the empty action lists
 * and calls Reset, which clears the project identity and lists and then refills every setting
 * through LoadFromFile. LoadFromFile appends to the lists, so it expects them to be cleared first.
 * WriteToFile recreates the file from scratch and writes the global keys, the model name and each
 * action list as a count followed by keys numbered from 1. Floats use an en-US culture on both
 * sides, so the text survives any user locale.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using System.Text;
using System.IO;

namespace WebGL_Publisher
{
    class ProjectSettings
    {
        /// <summary>
        /// Only a successful WriteToFile sets this true. Reset sets it false, and so does a
        /// WriteToFile that is refused because the title is null. The setter lets callers mark the
        /// project as changed.
        /// </summary>
        bool m_IsSaved; private string m_ProjectTitle = "NoName";
        String m_ProjectFileName;

        /// <summary>
        /// WriteToFile writes this under base_model. Reset sets it to null.
        /// </summary>
        string m_ModelName;

        /// <summary>
        /// Kept in memory only: Reset zeroes it, and neither LoadFromFile nor WriteToFile reads or
        /// writes it.
        /// </summary>
        ushort m_NativeActionCount;

        /// <summary>
        /// All three are stored together in the single TextureProjection key as X;Y;Z; with en-US
        /// number formatting.
        /// </summary>
        float m_TextureProjectionX, m_TextureProjectionY, m_TextureProjectionZ;
        float m_ShaderTextureScale = 1.0f;
        String m_BgText = "WebGL-Publisher";
        /// <summary>
        /// Only R, G and B are stored. LoadFromFile always sets alpha to 255, so any other alpha is
        /// lost across a save and load.
        /// </summary>
        Color m_BgColor;
        /// <summary>
        /// The short name is derived from the full path by the HtmlTemplateFullFileName setter and
        /// has no setter of its own. The two stay in step whenever that setter is used.
        /// </summary>
        String m_HtmlTemplateFullFileName, m_HtmlTemplateFileName;
        bool m_UseHtmlTemplate;
        String m_BgImageFullFileName, m_BgImageFileName, m_BgSkyBoxName = "ArrakisDay";
        ushort m_BgType = 1;

        bool m_IsFixedWindowSize;
        /// <summary>
        /// These are read-only outside the class. They change only through SetWebGlWindowSize or
        /// LoadFromFile.
        /// </summary>
        ushort m_WinSizeX = 400, m_WinSizeY = 200;
        /// <summary>
        /// LoadFromFile overwrites these initial values during construction, so its defaults for
        /// missing keys decide the real start state. For Show1stPersonViewButton and
        /// ShowStandardViewsButton those defaults are false.
        /// </summary>
        bool m_ShowMoveButton = true,
             m_ShowZoomButton = true,
             m_ShowRotateButton = true,
             m_ShowSelectButton = true,
             m_ShowStereoButton= false,
             m_Show1stPersonViewButton = true,
             m_ShowStandardViewsButton = true,
             m_ShowZoomAllButton= true,
             m_ShowPerspectiveButton = true,
             m_ShowAssemblyBrowser= false,
             m_ShowLayerBrowser = false;
        ushort m_InitialMouseMode = 2;
        float m_StartViewXRotation, m_StartViewYRotation, m_StartViewZRotation;
        internal bool IsSaved
        {
            get { return this.m_IsSaved;  }
            set { this.m_IsSaved = value; }
        }

        internal String ModelName
        {
            get { return this.m_ModelName; }
            set { this.m_ModelName = value; }
        }

        internal String ProjectTitle
        {
            get { return this.m_ProjectTitle; }
            set { this.m_ProjectTitle = value;  }
        }

        internal String ProjectFileName
        {
            get { return this.m_ProjectFileName; }
            set { this.m_ProjectFileName = value; }
        }

        public ushort NativeActionCount
        {
            get { return this.m_NativeActionCount; }
            set { this.m_NativeActionCount = value; }
        }

        public float TextureProjectionX
        {
            get { return this.m_TextureProjectionX; }
            set { this.m_TextureProjectionX = value; }
        }

        public float TextureProjectionY
        {
            get { return this.m_TextureProjectionY; }
            set { this.m_TextureProjectionY = value; }
        }

        public float TextureProjectionZ
        {
            get { return this.m_TextureProjectionZ; }
            set { this.m_TextureProjectionZ = value; }
        }

        public float ShaderTextureScale
        {
            get { return this.m_ShaderTextureScale; }
            set { this.m_ShaderTextureScale = value; }
        }

        public String BgText
        {
            get { return this.m_BgText; }
            set { this.m_BgText = value; }
        }

        public Color BgColor
        {
            get { return this.m_BgColor; }
            set { this.m_BgColor = value; }
        }

        public String HtmlTemplateFullFileName
        {
            get { return this.m_HtmlTemplateFullFileName; }
            set { this.m_HtmlTemplateFullFileName = value;
                // The value must not be null, because Length is read before any check. A path such
                // as C:\web\page.html leaves page.html as the short name, and an empty path clears
                // the short name.
                if (this.m_HtmlTemplateFullFileName.Length > 0)
                {
                    FileInfo fInfo = new FileInfo(this.m_HtmlTemplateFullFileName);
                    this.m_HtmlTemplateFileName = fInfo.Name;
                }
                else
                    this.m_HtmlTemplateFileName = "";
            }
        }

        public String HtmlTemplateFileName
        {
            get { return this.m_HtmlTemplateFileName; }
        }

        public bool UseHtmlTemplate
        {
            get { return this.m_UseHtmlTemplate; }
            set { this.m_UseHtmlTemplate = value; }
        }

        public String BgImageFullFileName
        {
            get { return this.m_BgImageFullFileName; }
            set { this.m_BgImageFullFileName = value;
                // Follows the same rule as the template setter: the input must not be null, and
                // the short name follows the full path or becomes empty.
                if (this.m_BgImageFullFileName.Length > 0)
                {
                    FileInfo fInfo = new FileInfo(this.m_BgImageFullFileName);
                    this.m_BgImageFileName = fInfo.Name;
                }
                else
                    this.m_BgImageFileName = "";
            }
        }

        public String BgImageFileName
        {
            get { return this.m_BgImageFileName; }
        }

        public String BgSkyBoxName
        {
            get { return this.m_BgSkyBoxName; }
            set { this.m_BgSkyBoxName = value; }
        }

        public ushort BgType
        {
            get { return this.m_BgType; }
            set { this.m_BgType = value; }
        }
        
        public bool IsFixedWindowSize
        {
            get { return this.m_IsFixedWindowSize; }
            set { this.m_IsFixedWindowSize = value; }
        }

        public ushort WinSizeX
        {
            get { return this.m_WinSizeX; }
        }

        public ushort WinSizeY
        {
            get { return this.m_WinSizeY; }
        }

        /// <summary>
        /// If either size is zero, both become zero, so a half-set size never exists. For example,
        /// (640, 0) gives 0 by 0, while (640, 480) is kept as given.
        /// </summary>
        public void SetWebGlWindowSize(ushort dX, ushort dY) 
        {
            if (dX == 0 || dY == 0)
            { this.m_WinSizeX = 0; this.m_WinSizeY = 0; }
            else
            {
                this.m_WinSizeX = dX; this.m_WinSizeY = dY;
            }
        }

        public bool ShowMoveButton
        {
            get { return this.m_ShowMoveButton; }
            set { this.m_ShowMoveButton = value; }
        }

        public bool ShowZoomButton
        {
            get { return this.m_ShowZoomButton; }
            set { this.m_ShowZoomButton = value; }
        }

        public bool ShowRotateButton
        {
            get { return this.m_ShowRotateButton; }
            set { this.m_ShowRotateButton = value; }
        }

        public bool ShowSelectButton
        {
            get { return this.m_ShowSelectButton; }
            set { this.m_ShowSelectButton = value; }
        }

        public bool ShowStereoButton
        {
            get { return this.m_ShowStereoButton; }
            set { this.m_ShowStereoButton = value; }
        }

        public bool Show1stPersonViewButton
        {
            get { return this.m_Show1stPersonViewButton; }
            set { this.m_Show1stPersonViewButton = value; }
        }

        public bool ShowStandardViewsButton
        {
            get { return this.m_ShowStandardViewsButton; }
            set { this.m_ShowStandardViewsButton = value; }
        }

        public bool ShowZoomAllButton
        {
            get { return this.m_ShowZoomAllButton; }
            set { this.m_ShowZoomAllButton = value; }
        }

        public bool ShowPerspectiveButton
        {
            get { return this.m_ShowPerspectiveButton; }
            set { this.m_ShowPerspectiveButton = value; }
        }

        public bool ShowAssemblyBrowser
        {
            get { return this.m_ShowAssemblyBrowser; }
            set { this.m_ShowAssemblyBrowser = value; }
        }

        public bool ShowLayerBrowser
        {
            get { return this.m_ShowLayerBrowser; }
            set { this.m_ShowLayerBrowser = value; }
        }

        public ushort InitialMouseMode
        {
            get { return this.m_InitialMouseMode; }
            set { this.m_InitialMouseMode = value; }
        }

        public float StartViewXRotation
        {
            get { return this.m_StartViewXRotation; }
            set { this.m_StartViewXRotation = value; }
        }

        public float StartViewYRotation
        {
            get { return this.m_StartViewYRotation; }
            set { this.m_StartViewYRotation = value; }
        }

        public float StartViewZRotation
        {
            get { return this.m_StartViewZRotation; }
            set { this.m_StartViewZRotation = value; }
        }

        /// <summary>
        /// These public fields are created once in the constructor and never replaced, so
        /// references held elsewhere stay valid across Reset, which only clears the lists.
        /// </summary>
        public List<String> ColorActions;
        public List<String> TransparencyActions;
        public List<String> TextureActions;
        public List<String> ShaderActions;
        public List<String> GenericShaderActions;
        public List<String> SelectionActions;

        /// <summary>
        /// Every float is parsed and formatted with this fixed en-US culture, so under a locale
        /// that writes 1,5 the value is still stored and read as 1.5.
        /// </summary>
        private System.Globalization.CultureInfo m_EnCult;
        /// <summary>
        /// The lists must exist before Reset runs, because Reset clears them and LoadFromFile
        /// appends to them.
        /// </summary>
        internal ProjectSettings()
        {
            m_EnCult = new System.Globalization.CultureInfo("en-US");
            ColorActions = new List<string>();
            TransparencyActions = new List<string>();
            TextureActions = new List<string>();
            ShaderActions = new List<string>();
            SelectionActions = new List<string>();
            GenericShaderActions = new List<string>();
            Reset();
        }

        /// <summary>
        /// Clearing all six action lists before reloading keeps LoadFromFile from appending onto
        /// old entries. The file name is already null when LoadFromFile runs here.
        /// </summary>
        internal void Reset()
        {
            m_ProjectTitle = "NoName";
            m_ProjectFileName = null;
            m_ModelName = null;
            m_IsSaved = false;
            m_NativeActionCount = 0;
            ColorActions.Clear();
            TransparencyActions.Clear();
            TextureActions.Clear();
            ShaderActions.Clear();
            GenericShaderActions.Clear();
            SelectionActions.Clear();
            LoadFromFile();
        }

        /// <summary>
        /// Assigns every global setting and appends to each action list from the project file. A
        /// key the file lacks yields the default string passed to that call. A malformed number or
        /// boolean throws from Convert and stops the load part way through.
        /// </summary>
        internal void LoadFromFile()
        {
            // The size passed is 200 characters, so a value is cut to 199 characters plus the
            // terminator. The same builder is reused for every global key.
            StringBuilder szRet = new StringBuilder(201);
            Helpers.GetPrivateProfileString("global", "TextureProjection", "0.0;0.0;0.0;", szRet, 200, m_ProjectFileName);
            // The stored form ends in a semicolon, so 0.5;1;2; splits into 0.5, 1, 2 and an empty
            // fourth part, and only the first three are used. Fewer than three parts throws
            // IndexOutOfRangeException.
            string[] subs = szRet.ToString().Split(';');
            m_TextureProjectionX = Convert.ToSingle(subs[0], m_EnCult);
            m_TextureProjectionY = Convert.ToSingle(subs[1], m_EnCult);
            m_TextureProjectionZ = Convert.ToSingle(subs[2], m_EnCult);

            Helpers.GetPrivateProfileString("global", "ShaderTextureScale", "1.0", szRet, 200, m_ProjectFileName);
            // This uses the same en-US parse as the projection values and falls back to 1.0 when
            // the key is missing.
            m_ShaderTextureScale = Convert.ToSingle(szRet.ToString(), m_EnCult);

            Helpers.GetPrivateProfileString("global", "BackgroundColor", "87;97;117;", szRet, 200, m_ProjectFileName);
            subs = szRet.ToString().Split(';');
            m_BgColor.A = (Byte)255;
            // These are parsed without the en-US culture, and a component above 255 throws
            // OverflowException.
            m_BgColor.R = Convert.ToByte(subs[0]);
            m_BgColor.G = Convert.ToByte(subs[1]);
            m_BgColor.B = Convert.ToByte(subs[2]);

            // This key name must match the one WriteToFile writes, letter for letter. It is read
            // before HtmlTemplateName so that the empty-name branch below can turn template use
            // off.
            Helpers.GetPrivateProfileString("global", "UseHtmlTemlpate", "false", szRet, 200, m_ProjectFileName);
            m_UseHtmlTemplate = Convert.ToBoolean(szRet.ToString());
            
            Helpers.GetPrivateProfileString("global", "HtmlTemplateName", "", szRet, 200, m_ProjectFileName);
            // If the named template no longer exists on disk, the path is cleared but
            // UseHtmlTemplate keeps the value read above. An empty name turns template use off.
            if (szRet.ToString().Length > 0)
            {
                FileInfo fInfo = new FileInfo(szRet.ToString());
                if (fInfo.Exists)
                    this.HtmlTemplateFullFileName = szRet.ToString();
                else
                    this.HtmlTemplateFullFileName = "";
            }
            else
            {
                this.HtmlTemplateFullFileName = ""; this.m_UseHtmlTemplate = false;
            }

            Helpers.GetPrivateProfileString("global", "BackgroundText", "WebGL-Publisher", szRet, 200, m_ProjectFileName);
            m_BgText = szRet.ToString();

            Helpers.GetPrivateProfileString("global", "BackgroundImage", "", szRet, 200, m_ProjectFileName);
            // A missing image file and an empty key both leave the full and short image names
            // empty.
            if (szRet.ToString().Length > 0)
            {
                FileInfo fInfo = new FileInfo(szRet.ToString());
                if (fInfo.Exists)
                    this.BgImageFullFileName = szRet.ToString();
                else
                    this.BgImageFullFileName = "";
            }
            else
            {
                this.m_BgImageFullFileName = ""; this.m_BgImageFileName = "";
            }

            Helpers.GetPrivateProfileString("global", "BackgroundSkyBoxName", "ArrakisDay", szRet, 200, m_ProjectFileName);
            m_BgSkyBoxName = szRet.ToString();

            Helpers.GetPrivateProfileString("global", "BackgroundType", "1", szRet, 200, m_ProjectFileName);
            // ToUInt16 throws on a negative value or one above 65535. The same applies to the
            // window sizes and mouse mode below.
            m_BgType = Convert.ToUInt16(szRet.ToString());

            Helpers.GetPrivateProfileString("global", "IsFixedWindowSize", "false", szRet, 200, m_ProjectFileName);
            m_IsFixedWindowSize = Convert.ToBoolean(szRet.ToString());

            // The sizes are stored as read, without the rule of SetWebGlWindowSize, so 0 and 300
            // stay 0 and 300.
            Helpers.GetPrivateProfileString("global", "WinSizeX", "400", szRet, 200, m_ProjectFileName);
            m_WinSizeX = Convert.ToUInt16(szRet.ToString());
            Helpers.GetPrivateProfileString("global", "WinSizeY", "200", szRet, 200, m_ProjectFileName);
            m_WinSizeY = Convert.ToUInt16(szRet.ToString());
            
            Helpers.GetPrivateProfileString("global", "ShowMoveButton", "true", szRet, 200, m_ProjectFileName);
            m_ShowMoveButton = Convert.ToBoolean(szRet.ToString());
            Helpers.GetPrivateProfileString("global", "ShowZoomButton", "true", szRet, 200, m_ProjectFileName);
            m_ShowZoomButton = Convert.ToBoolean(szRet.ToString());
            Helpers.GetPrivateProfileString("global", "ShowRotateButton", "true", szRet, 200, m_ProjectFileName);
            m_ShowRotateButton = Convert.ToBoolean(szRet.ToString());
            Helpers.GetPrivateProfileString("global", "ShowSelectButton", "true", szRet, 200, m_ProjectFileName);
            m_ShowSelectButton = Convert.ToBoolean(szRet.ToString());
            Helpers.GetPrivateProfileString("global", "ShowStereoButton", "false", szRet, 200, m_ProjectFileName);
            m_ShowStereoButton = Convert.ToBoolean(szRet.ToString());
            Helpers.GetPrivateProfileString("global", "Show1stPersonViewButton", "false", szRet, 200, m_ProjectFileName);
            m_Show1stPersonViewButton = Convert.ToBoolean(szRet.ToString());
            Helpers.GetPrivateProfileString("global", "ShowStandardViewsButton", "false", szRet, 200, m_ProjectFileName);
            m_ShowStandardViewsButton = Convert.ToBoolean(szRet.ToString());
            Helpers.GetPrivateProfileString("global", "ShowZoomAllButton", "true", szRet, 200, m_ProjectFileName);
            m_ShowZoomAllButton = Convert.ToBoolean(szRet.ToString());
            Helpers.GetPrivateProfileString("global", "ShowPerspectiveButton", "true", szRet, 200, m_ProjectFileName);
            m_ShowPerspectiveButton = Convert.ToBoolean(szRet.ToString());
            Helpers.GetPrivateProfileString("global", "ShowAssemblyBrowser", "false", szRet, 200, m_ProjectFileName);
            m_ShowAssemblyBrowser = Convert.ToBoolean(szRet.ToString());
            Helpers.GetPrivateProfileString("global", "ShowLayerBrowser", "false", szRet, 200, m_ProjectFileName);
            // If the file has both flags true, the layer browser wins below. WriteToFile stores
            // both flags unchanged, so this choice is made only on load.
            m_ShowLayerBrowser = Convert.ToBoolean(szRet.ToString());
            if(m_ShowLayerBrowser) // Either assembly or layer browser for now...
                m_ShowAssemblyBrowser= false;

            Helpers.GetPrivateProfileString("global", "InitialMouseMode", "2", szRet, 200, m_ProjectFileName);
            m_InitialMouseMode = Convert.ToUInt16(szRet.ToString());

            int nrOfActions;
            // Action entries get a larger size of 500 characters, so each entry is cut to 499
            // characters.
            StringBuilder szRet2 = new StringBuilder(501);
            Helpers.GetPrivateProfileString("color_actions", "NrOfActions", "0", szRet2, 500, m_ProjectFileName);
            // The count is parsed as Int16, so a value above 32767 throws, and zero or a negative
            // count reads no entries. A count of 2 reads keys 1 and 2.
            nrOfActions = Convert.ToInt16(szRet2.ToString());
            for (int num = 1; num <= nrOfActions; num++)
            {
                // An absent numbered key still adds an empty string, which keeps each list
                // position equal to its key number minus one.
                Helpers.GetPrivateProfileString("color_actions", num.ToString(), "", szRet2, 500, m_ProjectFileName);
                ColorActions.Add(szRet2.ToString());
            }

            // Each remaining section repeats the color pattern with its own list. A new kind of
            // action needs a matching block both here and in WriteToFile.
            Helpers.GetPrivateProfileString("transparency_actions", "NrOfActions", "0", szRet2, 500, m_ProjectFileName);
            nrOfActions = Convert.ToInt16(szRet2.ToString());
            for (int num = 1; num <= nrOfActions; num++)
            {
                Helpers.GetPrivateProfileString("transparency_actions", num.ToString(), "", szRet2, 500, m_ProjectFileName);
                TransparencyActions.Add(szRet2.ToString());
            }

            Helpers.GetPrivateProfileString("texture_actions", "NrOfActions", "0", szRet2, 500, m_ProjectFileName);
            nrOfActions = Convert.ToInt16(szRet2.ToString());
            for (int num = 1; num <= nrOfActions; num++)
            {
                Helpers.GetPrivateProfileString("texture_actions", num.ToString(), "", szRet2, 500, m_ProjectFileName);
                TextureActions.Add(szRet2.ToString());
            }

            Helpers.GetPrivateProfileString("shader_actions", "NrOfActions", "0", szRet2, 500, m_ProjectFileName);
            nrOfActions = Convert.ToInt16(szRet2.ToString());
            for (int num = 1; num <= nrOfActions; num++)
            {
                Helpers.GetPrivateProfileString("shader_actions", num.ToString(), "", szRet2, 500, m_ProjectFileName);
                ShaderActions.Add(szRet2.ToString());
            }
            
             Helpers.GetPrivateProfileString("generic_shader_actions", "NrOfActions", "0", szRet2, 500, m_ProjectFileName);
            nrOfActions = Convert.ToInt16(szRet2.ToString());
            for (int num = 1; num <= nrOfActions; num++)
            {
                Helpers.GetPrivateProfileString("generic_shader_actions", num.ToString(), "", szRet2, 500, m_ProjectFileName);
                GenericShaderActions.Add(szRet2.ToString());
            }

            Helpers.GetPrivateProfileString("selection_actions", "NrOfActions", "0", szRet2, 500, m_ProjectFileName);
            nrOfActions = Convert.ToInt16(szRet2.ToString());
            for (int num = 1; num <= nrOfActions; num++)
            {
                Helpers.GetPrivateProfileString("selection_actions", num.ToString(), "", szRet2, 500, m_ProjectFileName);
                SelectionActions.Add(szRet2.ToString());
            }
        }

        /// <summary>
        /// Returns -1 without touching the file when the title is null. Otherwise it rewrites the
        /// whole file and returns 0. m_ProjectFileName must already hold a path, because
        /// File.CreateText throws on a null name.
        /// </summary>
        internal int WriteToFile()
        {
           if(m_ProjectTitle == null)
            {
                m_IsSaved = false;
                return -1;
            }

            // New empty .ini
            File.CreateText(m_ProjectFileName).Close();
            // Writing empty text with Encoding.Unicode leaves only a UTF-16 byte order mark. The
            // Unicode profile functions keep a file in that encoding, so non-ASCII paths and
            // background text are stored intact. Starting from an empty file also drops action
            // keys left over from a longer earlier save.
            File.WriteAllText(m_ProjectFileName, "", Encoding.Unicode);

            Helpers.WritePrivateProfileString("global", "Version", "1.1", m_ProjectFileName);
            // The trailing semicolon and en-US culture match what the Split and parse in
            // LoadFromFile expect.
            Helpers.WritePrivateProfileString("global", "TextureProjection", Convert.ToString(m_TextureProjectionX, m_EnCult) + ";" + Convert.ToString(m_TextureProjectionY, m_EnCult) + ";" + Convert.ToString(m_TextureProjectionZ, m_EnCult) + ";", m_ProjectFileName);
            Helpers.WritePrivateProfileString("global", "ShaderTextureScale", Convert.ToString(m_ShaderTextureScale, m_EnCult), m_ProjectFileName);
            Helpers.WritePrivateProfileString("global", "BackgroundColor", m_BgColor.R.ToString() + ";" + m_BgColor.G.ToString() + ";" + m_BgColor.B.ToString() + ";", m_ProjectFileName);
            Helpers.WritePrivateProfileString("global", "HtmlTemplateName", m_HtmlTemplateFullFileName, m_ProjectFileName);
            Helpers.WritePrivateProfileString("global", "UseHtmlTemlpate", this.m_UseHtmlTemplate.ToString(), m_ProjectFileName);
            Helpers.WritePrivateProfileString("global", "BackgroundText", m_BgText, m_ProjectFileName);
            Helpers.WritePrivateProfileString("global", "BackgroundImage", m_BgImageFullFileName, m_ProjectFileName);
            Helpers.WritePrivateProfileString("global", "BackgroundSkyBoxName", m_BgSkyBoxName, m_ProjectFileName);
            Helpers.WritePrivateProfileString("global", "BackgroundType", m_BgType.ToString(), m_ProjectFileName);
            Helpers.WritePrivateProfileString("global", "IsFixedWindowSize", m_IsFixedWindowSize.ToString(), m_ProjectFileName);
            Helpers.WritePrivateProfileString("global", "WinSizeX", this.m_WinSizeX.ToString(), m_ProjectFileName);
            Helpers.WritePrivateProfileString("global", "WinSizeY", this.m_WinSizeY.ToString(), m_ProjectFileName);
            Helpers.WritePrivateProfileString("global", "ShowMoveButton", this.m_ShowMoveButton.ToString(), m_ProjectFileName);
            Helpers.WritePrivateProfileString("global", "ShowZoomButton", this.m_ShowZoomButton.ToString(), m_ProjectFileName);
            Helpers.WritePrivateProfileString("global", "ShowRotateButton", this.m_ShowRotateButton.ToString(), m_ProjectFileName);
            Helpers.WritePrivateProfileString("global", "ShowSelectButton", this.m_ShowSelectButton.ToString(), m_ProjectFileName);
            Helpers.WritePrivateProfileString("global", "ShowStereoButton", this.m_ShowStereoButton.ToString(), m_ProjectFileName);
            Helpers.WritePrivateProfileString("global", "Show1stPersonViewButton", this.m_Show1stPersonViewButton.ToString(), m_ProjectFileName);
            Helpers.WritePrivateProfileString("global", "ShowStandardViewsButton", this.m_ShowStandardViewsButton.ToString(), m_ProjectFileName);
            Helpers.WritePrivateProfileString("global", "ShowZoomAllButton", this.m_ShowZoomAllButton.ToString(), m_ProjectFileName);
            Helpers.WritePrivateProfileString("global", "ShowPerspectiveButton", this.m_ShowPerspectiveButton.ToString(), m_ProjectFileName);
            Helpers.WritePrivateProfileString("global", "ShowAssemblyBrowser", this.m_ShowAssemblyBrowser.ToString(), m_ProjectFileName);
            Helpers.WritePrivateProfileString("global", "ShowLayerBrowser", this.m_ShowLayerBrowser.ToString(), m_ProjectFileName);
            Helpers.WritePrivateProfileString("global", "InitialMouseMode", this.m_InitialMouseMode.ToString(), m_ProjectFileName);
            // A null model name is written as an empty value rather than passed to the API.
            if(this.m_ModelName == null)
                Helpers.WritePrivateProfileString("base_model", "modelName", "", m_ProjectFileName);
            else
                Helpers.WritePrivateProfileString("base_model", "modelName", m_ModelName, m_ProjectFileName);

            // Each list is stored as its count followed by keys 1 to Count, and key num holds
            // element num - 1. For example, three colors give keys 1, 2 and 3 for indexes 0 to 2.
            Helpers.WritePrivateProfileString("color_actions", "NrOfActions", this.ColorActions.Count.ToString(), m_ProjectFileName);
            for (int num = 1; num <= this.ColorActions.Count; num++)
            {
                Helpers.WritePrivateProfileString("color_actions", num.ToString(), this.ColorActions[num - 1], m_ProjectFileName);
            }
            Helpers.WritePrivateProfileString("transparency_actions", "NrOfActions", this.TransparencyActions.Count.ToString(), m_ProjectFileName);
            for (int num = 1; num <= this.TransparencyActions.Count; num++)
            {
                Helpers.WritePrivateProfileString("transparency_actions", num.ToString(), this.TransparencyActions[num - 1], m_ProjectFileName);
            }
            Helpers.WritePrivateProfileString("texture_actions", "NrOfActions", this.TextureActions.Count.ToString(), m_ProjectFileName);
            for (int num = 1; num <= this.TextureActions.Count; num++)
            {
                Helpers.WritePrivateProfileString("texture_actions", num.ToString(), this.TextureActions[num - 1], m_ProjectFileName);
            }
            Helpers.WritePrivateProfileString("shader_actions", "NrOfActions", this.ShaderActions.Count.ToString(), m_ProjectFileName);
            for (int num = 1; num <= this.ShaderActions.Count; num++)
            {
                Helpers.WritePrivateProfileString("shader_actions", num.ToString(), this.ShaderActions[num - 1], m_ProjectFileName);
            }

            Helpers.WritePrivateProfileString("generic_shader_actions", "NrOfActions", this.GenericShaderActions.Count.ToString(), m_ProjectFileName);
            for (int num = 1; num <= this.GenericShaderActions.Count; num++)
            {
                Helpers.WritePrivateProfileString("generic_shader_actions", num.ToString(), this.GenericShaderActions[num - 1], m_ProjectFileName);
            }

            Helpers.WritePrivateProfileString("selection_actions", "NrOfActions", this.SelectionActions.Count.ToString(), m_ProjectFileName);
            for (int num = 1; num <= this.SelectionActions.Count; num++)
            {
                Helpers.WritePrivateProfileString("selection_actions", num.ToString(), this.SelectionActions[num - 1], m_ProjectFileName);
            }
            // This flag is set only here, after the last list has been written.
            m_IsSaved = true;
            return 0;
        }
    }
}
