/*
 * Shows and edits the application and project settings held by the owning main window. The
 * constructor copies the main window's viewport, background and OpenGL values, and its current
 * project's values, into the controls. The Close button handler parses them back, writes the
 * background and OpenGL values to the ini file and closes the window. Numbers are formatted and
 * parsed with an en-US culture, so decimals always use a point. Some controls write through at
 * once: picking an HTML template or background image stores the file name in the project, and
 * Update graphics stores the texture values and resends the project's recorded actions to the
 * graphics window. The UI language is applied once from the constructor, which also fills the
 * background type list whose item order the stored type index depends on.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Globalization;

namespace WebGL_Publisher
{
    /// <summary>
    /// Interaction logic for SettingsWindow.xaml
    /// </summary>
    public partial class SettingsWindow : Window
    {
        /// <summary>
        /// Takes the owning main window, keeps it for all handlers, and loads every control from
        /// its current state. The steps below depend on translation having filled the background
        /// type list before its index is set.
        /// </summary>
        public SettingsWindow(WglPubMainWindow mainWindow)
        {
            this.InitializeComponent();

            // A fixed en-US culture is used for every float conversion in this window, so a value
            // such as 0.5 is shown and parsed as 0.5 whatever the user's locale. A German locale
            // would otherwise give 0,5.
            m_EnCult = new CultureInfo("en-US");

            m_MainWindow = mainWindow;
            // The list is emptied before translateUI adds the six background type items for the
            // current language. SelectedIndex is set from BgType further down, so this order must
            // stay.
            comboBoxBgSelection.Items.Clear();
            translateUI();

            //if no background or projection settings are registered the window has default values

            // actual viewport values 
            textBoxMinXAppSetting.Text = Convert.ToString(mainWindow.ViewportMinX, m_EnCult);
            textBoxMinYAppSetting.Text = Convert.ToString(mainWindow.ViewportMinY, m_EnCult);
            textBoxHeightAppSetting.Text = Convert.ToString(mainWindow.ViewportHeight, m_EnCult);

            // actual background color fill
            SolidColorBrush insideBrush = new SolidColorBrush(m_MainWindow.BgColor);
            // The rectangle's brush is the only place the chosen application color is kept. The
            // Close handler reads it back by casting Fill to SolidColorBrush, so Fill must always
            // hold a SolidColorBrush.
            rectangleBgColAppSetting.Fill = insideBrush;

            // actual background text
            textBoxBgTextAppSetting.Text = mainWindow.BgText;

            //OpenGL version
            if ((m_MainWindow.OglMajorVersion == 2) && (m_MainWindow.OglMinorVersion == 0))
            {
                // The combo index follows the item order in the markup: 0 Default, 1 2.0, 2 2.1, 3
                // 3.0. For example, major 2 and minor 1 select index 2.
                comboBoxOglSetting.SelectedIndex = 1;
            }
            else if ((m_MainWindow.OglMajorVersion == 2) && (m_MainWindow.OglMinorVersion == 1))
            {
                comboBoxOglSetting.SelectedIndex = 2;
            }
            else if ((m_MainWindow.OglMajorVersion == 3) && (m_MainWindow.OglMinorVersion == 0))
            {
                comboBoxOglSetting.SelectedIndex = 3;
            }
            else
            {
                // Any other pair, including 0.0, shows Default. Closing then stores 0.0, so a pair
                // not listed here is replaced by 0.0.
                comboBoxOglSetting.SelectedIndex = 0;
            }
            
            // actual projection settings
            textBoxTextureDirXAppSetting.Text = Convert.ToString(mainWindow.CurrentProject.TextureProjectionX, m_EnCult);
            // Texture projection and shader scale come from the project, not the main window. Both
            // Update graphics and Close parse these boxes back into the project.
            textBoxTextureDirYAppSetting.Text = Convert.ToString(mainWindow.CurrentProject.TextureProjectionY, m_EnCult);
            textBoxTextureDirZAppSetting.Text = Convert.ToString(mainWindow.CurrentProject.TextureProjectionZ, m_EnCult);
            textBoxShaderTextureScaleAppSetting.Text = Convert.ToString(mainWindow.CurrentProject.ShaderTextureScale, m_EnCult);

            // actual HTML template
            if (m_MainWindow.CurrentProject.HtmlTemplateFullFileName.Length > 0)
            {
                // An empty name leaves the box as it is in the markup. The box is read-only, so it
                // changes only through its Select button.
                textBoxHtmlTemplateName.Text = m_MainWindow.CurrentProject.HtmlTemplateFullFileName;
            }

            // actual background color fill
            insideBrush = new SolidColorBrush(mainWindow.CurrentProject.BgColor);
            rectangleBgColPrjSetting.Fill = insideBrush;

            // actual background text
            textBoxBgTextPrjSetting.Text = mainWindow.CurrentProject.BgText;

            // actual background image
            if (m_MainWindow.CurrentProject.BgImageFullFileName.Length > 0)
            {
                // Loads the stored file as a preview. new Uri needs an absolute path or URI, so
                // the stored name must be one.
                imageBgImgPrjSetting.Source = new BitmapImage(new Uri(m_MainWindow.CurrentProject.BgImageFullFileName));
            }

            // actual skybox
            if (m_MainWindow.CurrentProject.BgSkyBoxName.Length > 0)
            {
                // The skybox box is editable, so the stored name is shown as text even without a
                // matching item. No items are added to this list in this class.
                comboBoxSkyBoxSelection.Text = m_MainWindow.CurrentProject.BgSkyBoxName;
            }

            // actual background type
            comboBoxBgSelection.SelectedIndex = m_MainWindow.CurrentProject.BgType;

            // actual window size fixed or not
            if (m_MainWindow.CurrentProject.IsFixedWindowSize)
            {
                // The fixed window checkbox mirrors the project flag. The size boxes below are
                // filled either way, so the stored size is still shown when a full-page window is
                // switched back to a fixed one.
                checkBoxFixedWindow.IsChecked = true;
            }
            else
            {
                checkBoxFixedWindow.IsChecked = false;
            }
            // Sizes are integers written with the current culture. Close parses them back only
            // while the fixed size box is checked.
            textBoxFixedWindowWidth.Text = m_MainWindow.CurrentProject.WinSizeX.ToString();
            textBoxFixedWindowHeight.Text = m_MainWindow.CurrentProject.WinSizeY.ToString();


            if (m_MainWindow.CurrentProject.IsFixedWindowSize)
            { 
                // The size boxes are editable only for a fixed size. checkBoxFixedWindow_Click
                // keeps this in step after the window is shown.
                textBoxFixedWindowWidth.IsEnabled = true;
                textBoxFixedWindowHeight.IsEnabled = true;
            }
            else
            { 
                textBoxFixedWindowWidth.IsEnabled = false;
                textBoxFixedWindowHeight.IsEnabled = false;
            }

            // move, zoom, rotate and select buttons shown?
            if (m_MainWindow.CurrentProject.ShowMoveButton)
            {
                // Each page button checkbox mirrors one Show...Button flag of the project. Close
                // writes all of them back with the same rule.
                checkBoxButtMove.IsChecked = true;
            }
            else
            {
                checkBoxButtMove.IsChecked = false;
            }

            if (m_MainWindow.CurrentProject.ShowZoomButton)
            {
                checkBoxButtZoom.IsChecked = true;
            }
            else
            {
                checkBoxButtZoom.IsChecked = false;
            }

            if (m_MainWindow.CurrentProject.ShowRotateButton)
            {
                checkBoxButtRotate.IsChecked = true;
            }
            else
            {
                checkBoxButtRotate.IsChecked = false;
            }

            if (m_MainWindow.CurrentProject.ShowSelectButton)
            {
                checkBoxButtSelect.IsChecked = true;
            }
            else
            {
                checkBoxButtSelect.IsChecked = false;
            }

            if (m_MainWindow.CurrentProject.ShowStereoButton)
            {
                checkBoxButtStereo.IsChecked = true;
            }
            else
            {
                checkBoxButtStereo.IsChecked = false;
            }

            if (m_MainWindow.CurrentProject.Show1stPersonViewButton)
            {
                checkBoxButt1stPersonView.IsChecked = true;
            }
            else
            {
                checkBoxButt1stPersonView.IsChecked = false;
            }

            if (m_MainWindow.CurrentProject.ShowStandardViewsButton)
            {
                checkBoxButtStdViews.IsChecked = true;
            }
            else
            {
                checkBoxButtStdViews.IsChecked = false;
            }

            if (m_MainWindow.CurrentProject.ShowZoomAllButton)
            {
                checkBoxButtZoomAll.IsChecked = true;
            }
            else
            {
                checkBoxButtZoomAll.IsChecked = false;
            }

            if (m_MainWindow.CurrentProject.ShowPerspectiveButton)
            {
                checkBoxButtPerspective.IsChecked = true;
            }
            else
            {
                checkBoxButtPerspective.IsChecked = false;
            }

            // browsers shown ?
            if (m_MainWindow.CurrentProject.ShowAssemblyBrowser)
            {
                // Both browser flags are copied as stored. The click handlers below clear the
                // other box, so after any click at most one of them is checked.
                checkBoxShowAssemblyBrowser.IsChecked = true;
            }
            else
            {
                checkBoxShowAssemblyBrowser.IsChecked = false;
            }

            if (m_MainWindow.CurrentProject.ShowLayerBrowser)
            {
                checkBoxShowLayerBrowser.IsChecked = true;
            }
            else
            {
                checkBoxShowLayerBrowser.IsChecked = false;
            }

            // initial mouse function
            if (m_MainWindow.CurrentProject.InitialMouseMode == 0)
            {
                // Mouse mode is stored as 0 for move and 1 for zoom, and any other value shows
                // rotate. Close writes 2 for rotate, so a stored 5, for example, becomes 2 after
                // closing.
                radMouseModeMove.IsChecked = true;
            }
            else if (m_MainWindow.CurrentProject.InitialMouseMode == 1)
            {
                radMouseModeZoom.IsChecked = true;
            }
            else
            {
                radMouseModeRotate.IsChecked = true;
            }

            // use HTML template or show only WebGl plugin ?
            if (m_MainWindow.CurrentProject.UseHtmlTemplate == true)
            {
                // Template mode enables only the template group and disables the configured export
                // group. The reverse holds otherwise, the same as in checkBoxUseTemplate_Click.
                checkBoxUseTemplate.IsChecked = true;
                this.groupBoxTemplateExport.IsEnabled = true;
                this.groupBoxConfiguredExport.IsEnabled = false;
            }
            else
            {
                checkBoxUseTemplate.IsChecked = false;
                this.groupBoxTemplateExport.IsEnabled = false;
                this.groupBoxConfiguredExport.IsEnabled = true;
            }
        }

        /******************************* PRIVATE CLASS METHODS *************************************************/
        private void buttonCloseSettingsWindow_Click(object sender, RoutedEventArgs e)
        {
            // The Close button is the only path that commits most edits: every value is parsed and
            // stored in the order below, then the window closes. Closing from the title bar does
            // not run this handler.
            ushort tmpSizeX, tmpSizeY;

            // application settings
            m_MainWindow.ViewportMinX = Convert.ToSingle(textBoxMinXAppSetting.Text, m_EnCult);
            // Text that is not a valid number makes Convert.ToSingle throw. Values assigned before
            // that point stay changed, and the Close call at the end is not reached.
            m_MainWindow.ViewportMinY = Convert.ToSingle(textBoxMinYAppSetting.Text, m_EnCult);
            m_MainWindow.ViewportHeight = Convert.ToSingle(textBoxHeightAppSetting.Text, m_EnCult);

            // Reads the color back from the rectangle brush, which the constructor or the color
            // button set.
            SolidColorBrush insideBrush = (SolidColorBrush)rectangleBgColAppSetting.Fill;
            m_MainWindow.BgColor = insideBrush.Color;
            m_MainWindow.BgText = textBoxBgTextAppSetting.Text;

            // Maps the index to a version pair, the constructor's mapping in reverse. Index 0,
            // Default, stores 0.0.
            int iNewOglVersion = comboBoxOglSetting.SelectedIndex;
            switch (iNewOglVersion)
            {
                case 0: // default
                    
                    m_MainWindow.OglMajorVersion = 0;
                    m_MainWindow.OglMinorVersion = 0;

                    break;

                case 1: // 2.0
                        
                    m_MainWindow.OglMajorVersion = 2;
                    m_MainWindow.OglMinorVersion = 0;

                    break;

                case 2: // 2.1
                     
                    m_MainWindow.OglMajorVersion = 2;
                    m_MainWindow.OglMinorVersion = 1;

                    break;

                case 3: // 3.0
                     
                    m_MainWindow.OglMajorVersion = 3;
                    m_MainWindow.OglMinorVersion = 0;

                    break;

                // SelectedIndex is -1 only when nothing is selected. The stored version then stays
                // as it was.
                default:
                        
                    break;
            }

            // write application settings into ini file
            Helpers.WritePrivateProfileUtf8String("webgl-publisher", "BackgroundText", m_MainWindow.BgText, m_MainWindow.IniFileName);
            // The color is written as decimal channels, each followed by a semicolon. For example,
            // orange gives 255;165;0; and alpha is not written.
            Helpers.WritePrivateProfileString("webgl-publisher", "BackgroundColor", m_MainWindow.BgColor.R.ToString() + ";" +
                                                                                    m_MainWindow.BgColor.G.ToString() + ";" +
                                                                                    m_MainWindow.BgColor.B.ToString() + ";", m_MainWindow.IniFileName);

              
            // The OpenGL values go to the global section, unlike the background values. Default is
            // written as 0 for both keys.
            Helpers.WritePrivateProfileString("global", "OglMajorVersion", m_MainWindow.OglMajorVersion.ToString(), m_MainWindow.IniFileName);
            Helpers.WritePrivateProfileString("global", "OglMinorVersion", m_MainWindow.OglMinorVersion.ToString(), m_MainWindow.IniFileName);


            // custom viewport setting will not be stored !!!

            // project settings
            m_MainWindow.CurrentProject.TextureProjectionX = Convert.ToSingle(textBoxTextureDirXAppSetting.Text, m_EnCult);
            m_MainWindow.CurrentProject.TextureProjectionY = Convert.ToSingle(textBoxTextureDirYAppSetting.Text, m_EnCult);
            m_MainWindow.CurrentProject.TextureProjectionZ = Convert.ToSingle(textBoxTextureDirZAppSetting.Text, m_EnCult);
            m_MainWindow.CurrentProject.ShaderTextureScale = Convert.ToSingle(textBoxShaderTextureScaleAppSetting.Text, m_EnCult);

            // export settings
            m_MainWindow.CurrentProject.BgText = textBoxBgTextPrjSetting.Text;
            // The export background color is read the same way as the application color, from the
            // project rectangle's brush.
            insideBrush = (SolidColorBrush)rectangleBgColPrjSetting.Fill;
            m_MainWindow.CurrentProject.BgColor = insideBrush.Color;

            // do we use an HTML template or only the WebGl plugin
            if ((checkBoxUseTemplate.IsChecked == true) && (checkBoxUseTemplate.IsChecked.HasValue))
            {
                // Only a definite true turns template mode on; an unchecked or null state maps to
                // false. The checkbox blocks below follow the same rule.
                m_MainWindow.CurrentProject.UseHtmlTemplate = true;
            }
            else
            {
                m_MainWindow.CurrentProject.UseHtmlTemplate = false;
            }

            // HTML template full filename
            if (m_HtmlTemplateFileName != null)
            {
                // Null means no template was picked in this window, so the project keeps its name.
                // The select handler has already stored any picked name.
                m_MainWindow.CurrentProject.HtmlTemplateFullFileName = m_HtmlTemplateFileName;
            }

            // background image
            if (m_CurrentBackgroundFileName != null)
            {
                // Null means no image was picked here, so the project keeps its image. A picked
                // image was already stored by the select handler.
                m_MainWindow.CurrentProject.BgImageFullFileName = m_CurrentBackgroundFileName;
            }

            // skybox
            m_MainWindow.CurrentProject.BgSkyBoxName = comboBoxSkyBoxSelection.Text;

            // background type
            m_MainWindow.CurrentProject.BgType = (ushort)comboBoxBgSelection.SelectedIndex;

            // fixed window size
            if ((checkBoxFixedWindow.IsChecked == true) && (checkBoxFixedWindow.IsChecked.HasValue))
            {
                // Convert.ToUInt16 parses with the current culture and accepts 0 to 65535. Larger,
                // negative or non-numeric text throws, which leaves the fixed flag below
                // unchanged.
                tmpSizeX = Convert.ToUInt16(textBoxFixedWindowWidth.Text);
                tmpSizeY = Convert.ToUInt16(textBoxFixedWindowHeight.Text);

                m_MainWindow.CurrentProject.IsFixedWindowSize = true;
                // The size is set through SetWebGlWindowSize. When the box is unchecked, the
                // stored size is left as it was.
                m_MainWindow.CurrentProject.SetWebGlWindowSize(tmpSizeX, tmpSizeY);
            }
            else
            {
                m_MainWindow.CurrentProject.IsFixedWindowSize = false;
            }

            // move, zoom, rotate and select buttons shown?
            if ((checkBoxButtMove.IsChecked == true) && (checkBoxButtMove.IsChecked.HasValue))
            {
                m_MainWindow.CurrentProject.ShowMoveButton = true;
            }
            else
            {
                m_MainWindow.CurrentProject.ShowMoveButton = false;
            }

            if ((checkBoxButtZoom.IsChecked == true) && (checkBoxButtZoom.IsChecked.HasValue))
            {
                m_MainWindow.CurrentProject.ShowZoomButton = true;
            }
            else
            {
                m_MainWindow.CurrentProject.ShowZoomButton = false;
            }

            if ((checkBoxButtRotate.IsChecked == true) && (checkBoxButtRotate.IsChecked.HasValue))
            {
                m_MainWindow.CurrentProject.ShowRotateButton = true;
            }
            else
            {
                m_MainWindow.CurrentProject.ShowRotateButton = false;
            }

            if ((checkBoxButtSelect.IsChecked == true) && (checkBoxButtSelect.IsChecked.HasValue))
            {
                m_MainWindow.CurrentProject.ShowSelectButton = true;
            }
            else
            {
                m_MainWindow.CurrentProject.ShowSelectButton= false;
            }

            if ((checkBoxButtStereo.IsChecked == true) && (checkBoxButtStereo.IsChecked.HasValue))
            {
                m_MainWindow.CurrentProject.ShowStereoButton = true;
            }
            else
            {
                m_MainWindow.CurrentProject.ShowStereoButton = false;
            }

            if ((checkBoxButt1stPersonView.IsChecked == true) && (checkBoxButt1stPersonView.IsChecked.HasValue))
            {
                m_MainWindow.CurrentProject.Show1stPersonViewButton = true;
            }
            else
            {
                m_MainWindow.CurrentProject.Show1stPersonViewButton = false;
            }

            if ((checkBoxButtStdViews.IsChecked == true) && (checkBoxButtStdViews.IsChecked.HasValue))
            {
                m_MainWindow.CurrentProject.ShowStandardViewsButton = true;
            }
            else
            {
                m_MainWindow.CurrentProject.ShowStandardViewsButton = false;
            }

            if ((checkBoxButtZoomAll.IsChecked == true) && (checkBoxButtZoomAll.IsChecked.HasValue))
            {
                m_MainWindow.CurrentProject.ShowZoomAllButton = true;
            }
            else
            {
                m_MainWindow.CurrentProject.ShowZoomAllButton = false;
            }

            if ((checkBoxButtPerspective.IsChecked == true) && (checkBoxButtPerspective.IsChecked.HasValue))
            {
                m_MainWindow.CurrentProject.ShowPerspectiveButton = true;
            }
            else
            {
                m_MainWindow.CurrentProject.ShowPerspectiveButton = false;
            }

            // browsers shown ?
            if ((checkBoxShowAssemblyBrowser.IsChecked == true) && (checkBoxShowAssemblyBrowser.IsChecked.HasValue))
            {
                m_MainWindow.CurrentProject.ShowAssemblyBrowser = true;
            }
            else
            {
                m_MainWindow.CurrentProject.ShowAssemblyBrowser = false;
            }

            if ((checkBoxShowLayerBrowser.IsChecked == true) && (checkBoxShowLayerBrowser.IsChecked.HasValue))
            {
                m_MainWindow.CurrentProject.ShowLayerBrowser = true;
            }
            else
            {
                m_MainWindow.CurrentProject.ShowLayerBrowser= false;
            }

            // initial mouse mode
            if ((radMouseModeMove.IsChecked == true) && (radMouseModeMove.IsChecked.HasValue))
            {
                // The radio buttons share one group, so one choice is read. Rotate is the
                // fall-through case and stores 2.
                m_MainWindow.CurrentProject.InitialMouseMode = 0;
            }
            else if ((radMouseModeZoom.IsChecked == true) && (radMouseModeZoom.IsChecked.HasValue))
            {
                m_MainWindow.CurrentProject.InitialMouseMode = 1;
            }
            else
            {
                m_MainWindow.CurrentProject.InitialMouseMode = 2;
            }

           
            // close settings window
            Close();

        }


        /// <summary>
        /// Lets the user pick an HTML file and stores its full path in the field, the read-only box
        /// and the project at once. The choice therefore holds even when the window is closed
        /// without the Close button.
        /// </summary>
        private void buttonSelectHtmlTemplateName_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Filter = "Html files (*.html)|*.html";
            openFileDialog.RestoreDirectory = true;
            openFileDialog.FileName = string.Empty;  // Clear the default text

            // Cancel leaves the field, the box and the project unchanged.
            if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return;
            }

            m_HtmlTemplateFileName = openFileDialog.FileName;
            textBoxHtmlTemplateName.Text = m_HtmlTemplateFileName;
            // The project is updated here already. Close sets it again from the field only when
            // the field is non-null, and then to the same value.
            m_MainWindow.CurrentProject.HtmlTemplateFullFileName = m_HtmlTemplateFileName;
        }


        /// <summary>
        /// Opens the Windows Forms color dialog and, on OK, shows the chosen color in the
        /// application rectangle. Nothing is stored until Close reads the rectangle.
        /// </summary>
        private void buttonBgColAppSetting_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.ColorDialog colorDialog = new System.Windows.Forms.ColorDialog();

            System.Windows.Forms.DialogResult res = colorDialog.ShowDialog();
            if (res == System.Windows.Forms.DialogResult.OK)
            { 
                Color selectedColor = new Color();
                SolidColorBrush insideBrush;

                // The dialog returns a System.Drawing.Color, which is a separate type from the WPF
                // Color, so the four channels are copied one by one.
                selectedColor.A = colorDialog.Color.A;
                selectedColor.R = colorDialog.Color.R;
                selectedColor.G = colorDialog.Color.G;
                selectedColor.B = colorDialog.Color.B;

                insideBrush = new SolidColorBrush(selectedColor);
                rectangleBgColAppSetting.Fill = insideBrush;
            }
        }


        /// <summary>
        /// Works like the application color button but fills the export rectangle, which Close
        /// reads into the project's BgColor.
        /// </summary>
        private void buttonBgColPrjSetting_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.ColorDialog colorDialog = new System.Windows.Forms.ColorDialog();

            System.Windows.Forms.DialogResult res = colorDialog.ShowDialog();
            if (res == System.Windows.Forms.DialogResult.OK)
            {
                Color selectedColor = new Color();
                SolidColorBrush insideBrush;

                selectedColor.A = colorDialog.Color.A;
                selectedColor.R = colorDialog.Color.R;
                selectedColor.G = colorDialog.Color.G;
                selectedColor.B = colorDialog.Color.B;

                insideBrush = new SolidColorBrush(selectedColor);
                rectangleBgColPrjSetting.Fill = insideBrush;
            }
        }


        /// <summary>
        /// Enables the size boxes only while the fixed size box is checked, matching the
        /// constructor.
        /// </summary>
        private void checkBoxFixedWindow_Click(object sender, RoutedEventArgs e)
        {
            if ( checkBoxFixedWindow.IsChecked.Value)
            { 
                textBoxFixedWindowWidth.IsEnabled = true;
                textBoxFixedWindowHeight.IsEnabled = true;
            }
            else
            { 
                textBoxFixedWindowWidth.IsEnabled = false;
                textBoxFixedWindowHeight.IsEnabled = false;
            }
        }

        /// <summary>
        /// Clicking the assembly browser box always clears the layer browser box, whether the click
        /// checks or unchecks it. For example, checking assembly while layer is checked leaves only
        /// assembly checked.
        /// </summary>
        private void checkBoxShowAssemblyBrowser_Click(object sender, RoutedEventArgs e)
        {
            checkBoxShowLayerBrowser.IsChecked = false;
        }

        /// <summary>
        /// Mirror of the assembly browser handler: any click here clears the assembly browser box.
        /// </summary>
        private void checkBoxShowLayerBrowser_Click(object sender, RoutedEventArgs e)
        {
            checkBoxShowAssemblyBrowser.IsChecked = false;
        }

        /// <summary>
        /// Switches which export group is editable. The values in the disabled group are still read
        /// and stored by Close.
        /// </summary>
        private void checkBoxUseTemplate_Click(object sender, RoutedEventArgs e)
        {
            if (checkBoxUseTemplate.IsChecked.Value)
            { 
                this.groupBoxTemplateExport.IsEnabled = true;
                this.groupBoxConfiguredExport.IsEnabled = false;
            }
            else
            {
                this.groupBoxTemplateExport.IsEnabled = false;
                this.groupBoxConfiguredExport.IsEnabled = true;
            }
        }

        /// <summary>
        /// Picks a .jpg background image, stores its path in the field and at once in the project,
        /// and shows it as a preview.
        /// </summary>
        private void buttonBgImgPrjSetting_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
            openFileDialog.Filter = "Jpg files (*.jpg)|*.jpg";
            openFileDialog.RestoreDirectory = true;
            openFileDialog.FileName = string.Empty;  // Clear the default text

            if (openFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                // Cancel keeps the previous image, field and preview.
                return;
            }

            m_CurrentBackgroundFileName = openFileDialog.FileName;
            m_MainWindow.CurrentProject.BgImageFullFileName = m_CurrentBackgroundFileName;
            // BitmapImage loads the file from the absolute path the dialog returns.
            imageBgImgPrjSetting.Source = new BitmapImage(new Uri(m_CurrentBackgroundFileName));
        }

        /// <summary>
        /// Applies the texture values to the project straight away, rebuilds the project's recorded
        /// actions in the graphics window, then redraws. Unlike Close, it leaves the settings
        /// window open.
        /// </summary>
        private void buttonUpdateGraphics_Click(object sender, RoutedEventArgs e)
        {
            // get the main window's Caltanor window to access CAdmaiCommand methods
            CaltanorWindowDotNet.CaltanorSdiWindowDotNet caltanorWindow = m_MainWindow.CaltanorWindow;

            ProjectSettings currProject = m_MainWindow.CurrentProject;

            // A non-numeric entry throws here, before any command is sent.
            currProject.TextureProjectionX = Convert.ToSingle(textBoxTextureDirXAppSetting.Text, m_EnCult);
            currProject.TextureProjectionY = Convert.ToSingle(textBoxTextureDirYAppSetting.Text, m_EnCult);
            currProject.TextureProjectionZ = Convert.ToSingle(textBoxTextureDirZAppSetting.Text, m_EnCult);
            currProject.ShaderTextureScale = Convert.ToSingle(textBoxShaderTextureScaleAppSetting.Text, m_EnCult);

        

            // remove all actions
            caltanorWindow.SendRalrenixCommandString("delete_actions_from(" + (currProject.NativeActionCount + 1).ToString() + ")");

            

            // colors, textures, shaders, generic shaders, selections or transparency could have been changed
            int actionCount = currProject.ColorActions.Count + currProject.TransparencyActions.Count + currProject.TextureActions.Count + currProject.ShaderActions.Count + currProject.GenericShaderActions.Count + currProject.SelectionActions.Count;

            // The delete command above removes every action after the first NativeActionCount
            // ones; with 12 native actions, for example, it sends delete_actions_from(13). It is
            // sent even when actionCount is 0, and in that case nothing is replayed before the
            // redraw.
            if (actionCount > 0)
            {
                // texture projection options may have changed
                string commandString = "set_textureprojection(" +
                                        Convert.ToString(currProject.TextureProjectionX, m_EnCult) + "," +
                                        Convert.ToString(currProject.TextureProjectionY, m_EnCult) + "," +
                                        Convert.ToString(currProject.TextureProjectionZ, m_EnCult) + ")";

                // The coordinates use en-US formatting, so the command reads, for example,
                // set_textureprojection(0,0.5,1). Points are decimal separators and commas only
                // separate arguments.
                caltanorWindow.SendRalrenixCommandString(commandString);

                commandString = "set_shader_texturescale(" + System.Convert.ToString(currProject.ShaderTextureScale, m_EnCult) + ")";
                caltanorWindow.SendRalrenixCommandString(commandString);


                // recreate all color, transparency, texture, shader, generic shader and selection actions
                foreach(String colorAction in currProject.ColorActions)
                {
                    // The replay order is fixed: color, then transparency, texture, shader,
                    // generic shader and selection actions, each list in its stored order. All of them come after the
                    // projection and scale commands.
                    caltanorWindow.SendRalrenixCommandString(colorAction);
                }
                        
                foreach(String transparencyAction in currProject.TransparencyActions)
                {
                    caltanorWindow.SendRalrenixCommandString(transparencyAction);
                } 

                foreach(String textureAction in currProject.TextureActions)
                { 
                    caltanorWindow.SendRalrenixCommandString(textureAction);
                } 

                foreach(String shaderAction in currProject.ShaderActions)
                {
                    caltanorWindow.SendRalrenixCommandString(shaderAction);
                } 

                foreach(String genericShaderAction in currProject.GenericShaderActions)
                    caltanorWindow.SendRalrenixCommandString(genericShaderAction);

                foreach(String selectionAction in currProject.SelectionActions)
                    caltanorWindow.SendRalrenixCommandString(selectionAction);
            }
            
            // finally update the graphics
            caltanorWindow.SendRalrenixCommandId(CaltanorWindowDotNet.CaltanorWindowCommandType.Redraw);
        }


        /// <summary>
        /// Sets German or Spanish texts on every control, chosen by whether the English name of the
        /// current language's culture contains german or spanish; German (Germany), for example, is
        /// lowered to german (germany). Any other language keeps the English texts from the markup.
        /// Each branch also fills the background type list and returns, so the list gets exactly
        /// one set of six items.
        /// </summary>
        private void translateUI()
        {
            if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))  // German
            {
                // default tab label and window title is english 

                this.Title = "Einstellungen";
                AppSettingsTab.Header = "Programmeinstellungen";
                groupBoxApplicationSettings.Header = "Programmeinstellungen";
                labelBgColAppSetting.Content = "Hintergrundfarbe";
                labelBgTextAppSetting.Content = "Hintergrundtext";
                groupBoxViewPort.Header = "Viewport Einstellungen";
                labelMinXAppSetting.Content = "Min X";
                labelMinYAppSetting.Content = "Min Y";
                labelHeightAppSetting.Content = "Höhe";
                textBoxMinXAppSetting.ToolTip = "Viewport Minimum X";
                textBoxMinYAppSetting.ToolTip = "Viewport Minimum Y";
                textBoxHeightAppSetting.ToolTip = "Viewport Höhe";
                rectangleBgColAppSetting.ToolTip = "Aktuelle Hintergrundfarbe (nur wenn registriert)";
                buttonBgColAppSetting.Content = "Selektion";
                buttonBgColAppSetting.ToolTip = "Hintergrundfarbe setzen";
                textBoxBgTextAppSetting.ToolTip = "Aktueller Hintergrundtext (nur wenn registriert)";

                labelOglVersionAppSetting.Content = "OpenGL Version";
                comboBoxOglSetting.ToolTip = "Zu verwendende OpenGL Version";

                groupBoxProjectSettings.Header = "Projekteinstellungen";
                labelTextureProjectionAppSetting.Content = "Texturprojektion";
                textBoxTextureDirXAppSetting.ToolTip = "X Richtung der Texturprojektion";
                textBoxTextureDirYAppSetting.ToolTip = "Y Richtung der Texturprojektion";
                textBoxTextureDirZAppSetting.ToolTip = "Z Richtung der Texturprojektion";
                labelShaderTextureScaleAppSetting.Content = "Texturskalierung für Shader";
                textBoxShaderTextureScaleAppSetting.ToolTip = "Skalierungswert für Shadertexturen";

                ExportSettingsTab.Header = "Exporteinstellungen";
                groupBoxTemplateExport.Header = "Export aus Vorlage";
                checkBoxUseTemplate.Content = "Html Vorlage verwenden";
                checkBoxUseTemplate.ToolTip = "Soll eine Html Vorlage verwendet werden";
                textBoxHtmlTemplateName.ToolTip = "Name der Html Vorlage";
                buttonSelectHtmlTemplateName.ToolTip = "Selektion der Html Vorlage";
                buttonSelectHtmlTemplateName.Content = "Selektion";
                groupBoxConfiguredExport.Header = "Konfigurierter Export";
                labelBgColPrjSetting.Content = "Hintergrundfarbe";
                rectangleBgColPrjSetting.ToolTip = "Aktuelle Hintergrundfarbe für das exportierte WebGL Fenster";
                buttonBgColPrjSetting.Content = "Selektion";
                buttonBgColPrjSetting.ToolTip = "Hintergrundfarbe für das exportierte WebGL Fenster setzen";
                labelBgTextPrjSetting.Content = "Hintergrundtext";
                textBoxBgTextPrjSetting.ToolTip = "Aktueller Hintergrundtext für das exportierte WebGL Fenster";
                labelBgImgPrjSetting.Content = "Hintergrundbild";
                imageBgImgPrjSetting.ToolTip = "Aktuelles Hintergrundbild für das exportierte WebGL Fenster";
                buttonBgImgPrjSetting.Content = "Selektion";
                buttonBgImgPrjSetting.ToolTip = "Hintergrundbild für das exportierte WebGL Fenster setzen";
                labelBgSkyBoxPrjSetting.Content = "Hintergrund-Skybox";
                comboBoxSkyBoxSelection.ToolTip = "Aktuelle Skybox aus dem Skyboxes Verzeichnis";
                labelBgTypeSetting.Content = "Hintergrundtyp";
                // The items must keep this order in every language, because the index is the
                // stored BgType: 0 Flach, 1 Verlauf, 2 Bild, 3 Skybox, 4 Transparent, 5 Kamera,
                // matching the Spanish and English lists.
                comboBoxBgSelection.Items.Add("Flach");
                comboBoxBgSelection.Items.Add("Verlauf");
                comboBoxBgSelection.Items.Add("Bild");
                comboBoxBgSelection.Items.Add("Skybox");
                comboBoxBgSelection.Items.Add("Transparent");
                comboBoxBgSelection.Items.Add("Kamera");
                checkBoxFixedWindow.Content = "feste Fenstergröße";
                checkBoxFixedWindow.ToolTip = "Soll das WebGL Fenster die gesamte HTML Seite füllen oder explizite Abmessungen besitzen";
                labelFixedWindowWidth.Content = "Breite";
                textBoxFixedWindowWidth.ToolTip = "Die Breite des WebGL Fensters";
                labelFixedWindowHeight.Content = "Höhe";
                textBoxFixedWindowHeight.ToolTip = "Die Höhe des WebGL Fensters";
                labelHtmlButtons.Content = "HTML Knöpfe";
                labelHtmlButtons.ToolTip = "Definiert welche Knöpfe in der HTML Seite angezeigt werden sollen";
                checkBoxButtMove.Content = "Verschieben";
                checkBoxButtZoom.Content = "Vergrößern";
                checkBoxButtRotate.Content = "Rotieren";
                checkBoxButtSelect.Content = "Selektieren";
                checkBoxButt1stPersonView.Content = "Ich-Perspektive";
                checkBoxButtStdViews.Content = "Standardansichten";
                checkBoxButtZoomAll.Content = "Alles darstellen";
                checkBoxButtPerspective.Content = "Perpektive";
                checkBoxShowAssemblyBrowser.Content = "Strukturbrowser anzeigen";
                checkBoxShowAssemblyBrowser.ToolTip = "Soll die Baugruppenstruktur in einer Baumansicht angezeigt werden";
                checkBoxShowLayerBrowser.Content = "Layerbrowser anzeigen";
                checkBoxShowLayerBrowser.ToolTip = "Soll die Layerstruktur in einer Ansicht angezeigt werden";
                labelInitialMouseMode.Content = "Initialer Maus Modus";
                labelInitialMouseMode.ToolTip = "Welches Verhalten soll bei Betätigung der linken Maustaste ausgelöst werden";
                radMouseModeMove.Content = "Verschieben";
                radMouseModeRotate.Content = "Rotieren";
                radMouseModeZoom.Content = "Vergrößern";
                buttonCloseSettingsWindow.Content = "Schließen";
                buttonUpdateGraphics.Content = "Grafik aktualisieren";

                return;
            }

            // Reached only when the culture name does not contain german.
            if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))  // Spanish
            {
                this.Title = "Configuración";
                AppSettingsTab.Header = "Configuración del programa";
                groupBoxApplicationSettings.Header = "Configuración del programa";
                labelBgColAppSetting.Content = "Color del fondo";
                labelBgTextAppSetting.Content = "Cexto de fondo";
                groupBoxViewPort.Header = "Viewport ajustes";
                labelMinXAppSetting.Content = "Min X";
                labelMinYAppSetting.Content = "Min Y";
                labelHeightAppSetting.Content = "Altura";
                textBoxMinXAppSetting.ToolTip = "Viewport Mínimo X";
                textBoxMinYAppSetting.ToolTip = "Viewport Mínimo Y";
                textBoxHeightAppSetting.ToolTip = "Viewport altura";
                rectangleBgColAppSetting.ToolTip = "Color de fondo actual  (sólo si está registrado)";
                buttonBgColAppSetting.Content = "Selección";
                buttonBgColAppSetting.ToolTip = "Poner color del fondo";
                textBoxBgTextAppSetting.ToolTip = "Texto de fondo actual (sólo si está registrado)";

                labelOglVersionAppSetting.Content = "Version OpenGL";
                comboBoxOglSetting.ToolTip = "Versión OpenGL que se debe utilizar";

                groupBoxProjectSettings.Header = "Configuración del proyecto";
                labelTextureProjectionAppSetting.Content = "Proyección de textura";
                textBoxTextureDirXAppSetting.ToolTip = "X dirección de la proyección de textura";
                textBoxTextureDirYAppSetting.ToolTip = "Y dirección de la proyección de textura";
                textBoxTextureDirZAppSetting.ToolTip = "Z dirección de la proyección de textura";
                labelShaderTextureScaleAppSetting.Content = "Escala de textura para Shader ";
                textBoxShaderTextureScaleAppSetting.ToolTip = "Valor de la escala para texturas Shader";

                ExportSettingsTab.Header = "Configuración de exportacion";
                groupBoxTemplateExport.Header = "Exportación desde el modelo";
                checkBoxUseTemplate.Content = "Usar modelo html";
                checkBoxUseTemplate.ToolTip = "Se debe usar el modelo html";
                textBoxHtmlTemplateName.ToolTip = "Nombre de el modelo html";
                buttonSelectHtmlTemplateName.ToolTip = "Selección de el modelo html";
                buttonSelectHtmlTemplateName.Content = "Selección";
                groupBoxConfiguredExport.Header = "Exportación configurada";
                labelBgColPrjSetting.Content = "Color del fondo";
                rectangleBgColPrjSetting.ToolTip = "Color de fondo actual para la ventana exportada de WebGL";
                buttonBgColPrjSetting.Content = "Selección";
                buttonBgColPrjSetting.ToolTip = "Poner color de fondo para la ventana exportada de WebGL";
                labelBgTextPrjSetting.Content = "Texto de fondo";
                textBoxBgTextPrjSetting.ToolTip = "Texto de fondo actual de la ventana exportada de WebGL";
                labelBgImgPrjSetting.Content = "Dibujo de fondo";
                imageBgImgPrjSetting.ToolTip = "Dibujo de fondo actual para la ventana exportada de WebGL";
                buttonBgImgPrjSetting.Content = "Selección";
                buttonBgImgPrjSetting.ToolTip = "Poner dibujo de fondo para la ventana exportada de WebGL";
                labelBgSkyBoxPrjSetting.Content = "Skybox de fondo";
                comboBoxSkyBoxSelection.ToolTip = "Poner Skybox de fondo para la ventana exportada de WebGL";
                labelBgTypeSetting.Content = "Fondo tipo";
                // Same six positions as the German and English lists, so a stored BgType selects
                // the same kind in every language.
                comboBoxBgSelection.Items.Add("Plano");
                comboBoxBgSelection.Items.Add("Gradiente ");
                comboBoxBgSelection.Items.Add("Dibujo");
                comboBoxBgSelection.Items.Add("Skybox");
                comboBoxBgSelection.Items.Add("Transparente");
                comboBoxBgSelection.Items.Add("Cámara");
                checkBoxFixedWindow.Content = "Tamano de ventana fija";
                checkBoxFixedWindow.ToolTip = "Debe llenar la ventana de WebGL toda la página HTML, o tener dimensiones explícitas";
                labelFixedWindowWidth.Content = "Anchura";
                textBoxFixedWindowWidth.ToolTip = "La anchura de la ventana WebGL";
                labelFixedWindowHeight.Content = "Altura";
                textBoxFixedWindowHeight.ToolTip = "La altura de la ventana WebGL";
                labelHtmlButtons.Content = "Botones HTML";
                labelHtmlButtons.ToolTip = "Define quales botones aparecen en la página HTML";
                checkBoxButtMove.Content = "Mover";
                checkBoxButtZoom.Content = "Ampliar";
                checkBoxButtRotate.Content = "Rotar";
                checkBoxButtSelect.Content = "Seleccionar";
                checkBoxButt1stPersonView.Content = "Persp. en primera persona";
                checkBoxButtStdViews.Content = "Vistas estándar";
                checkBoxButtZoomAll.Content = "Presentar todo";
                checkBoxButtPerspective.Content = "Perspectiva";
                checkBoxShowAssemblyBrowser.Content = "Enseñar el browser de estructura";
                checkBoxShowAssemblyBrowser.ToolTip = "Se debe mostrar la estructura de montaje en una vista de árbol";
                checkBoxShowLayerBrowser.Content = "Enseñar el browser de layer";
                checkBoxShowLayerBrowser.ToolTip = "Se debe mostrar la estructura de layer en una vista de lista";
                labelInitialMouseMode.Content = "Modo inicial de ratón";
                labelInitialMouseMode.ToolTip = "Que comportamaiento debe ser activado al tocar el botón izquierdo del ratón";
                radMouseModeMove.Content = "Mover";
                radMouseModeRotate.Content = "Rotar";
                radMouseModeZoom.Content = "Ampliar";
                buttonCloseSettingsWindow.Content = "Cerrar";
                buttonUpdateGraphics.Content = "Actualización de gráficos";

                return;
            }

            // default, English
            this.comboBoxBgSelection.Items.Add("Flat");
            // English needs only the list items here; every other English text comes from the
            // markup.
            this.comboBoxBgSelection.Items.Add("Brush");
            this.comboBoxBgSelection.Items.Add("Image");
            this.comboBoxBgSelection.Items.Add("Skybox");
            this.comboBoxBgSelection.Items.Add("Transparent");
            this.comboBoxBgSelection.Items.Add("Camera");

            return;
        }


        /// <summary>
        /// The owning main window: the source of the initial values and the target of every write
        /// in this class.
        /// </summary>
        private WglPubMainWindow m_MainWindow;
        /// <summary>
        /// Null until an image is picked in this window. Close copies it to the project only when
        /// it is set.
        /// </summary>
        private string m_CurrentBackgroundFileName;
        /// <summary>
        /// Null until a template is picked in this window. Close copies it to the project only when
        /// it is set.
        /// </summary>
        private string m_HtmlTemplateFileName;
        /// <summary>
        /// The en-US culture created in the constructor and used for every float conversion and
        /// float command string.
        /// </summary>
        private CultureInfo m_EnCult;
    }
}
