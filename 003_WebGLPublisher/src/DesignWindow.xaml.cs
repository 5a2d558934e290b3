/*
 * Runs a design dialog with six tabs. Each tab builds command strings for one kind of entity
 * setting: colour, texture, transparency, preset shader, generic shader, or click tooltip and
 * link. Each string goes into the tab's list box, and after every change the list box is copied
 * into the matching action list of the current ProjectSettings. Entity picking happens in the
 * viewer: a selection button records which tab asked in m_CurrentSelectionContext, sends
 * group_select and hides the dialog, and SetSelection later writes the returned selection into
 * that tab. Selecting a list entry parses its string back into the tab's fields, so the formats
 * built by Add and Edit must stay in step with the parsing in each SelectionChanged handler. Init
 * must supply a project before any Add, Edit, Delete, Clear or Update, and Update graphics deletes
 * the earlier design actions in the viewer, resends every stored string in a fixed order and
 * triggers execution.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using CaltanorWindowDotNet;
using System.Windows.Ink;
using System.Windows.Input;
using wf = System.Windows.Forms;
using System.Globalization;
using System.Windows.Controls.Primitives;
using System.Windows.Controls.Ribbon;

namespace WebGL_Publisher
{
    /// <summary>
    /// Interaction logic for DesignWindow.xaml
    /// </summary>
    public partial class DesignWindow : Window
    {
        /// <summary>
        /// Owning main window. It supplies the viewer control, the ribbon that is re-enabled on
        /// close, the current UI language and the Move, Zoom and Rotate toggles that are read
        /// before a selection starts.
        /// </summary>
        private WglPubMainWindow m_MainWindow;
        /// <summary>
        /// Viewer control taken from the main window in the constructor; every command string and
        /// command id in this class is sent through it.
        /// </summary>
        private CaltanorSdiWindowDotNet m_CaltanorWindow;
        /// <summary>
        /// Project whose six action lists hold the committed command strings. It is null until Init
        /// runs, so every handler that writes or sends actions depends on Init having been called.
        /// </summary>
        private ProjectSettings m_CurrentProject;

        /// <summary>
        /// Names the tab that last started an entity selection: Color, Texture, Transparency,
        /// Shader, GenericShader or Selection. SetSelection routes the returned selection by this
        /// value, and while it is still empty SetSelection ignores results.
        /// </summary>
        private string m_CurrentSelectionContext = "";
        private wf.ImageList m_imgListTextures = new wf.ImageList();
        /// <summary>
        /// Full path of a texture image the user picked; empty means the preset chosen in
        /// comboBoxTextureSelection is used instead. Picking a preset resets it to empty and
        /// picking a file clears the combo, so only one of the two sources is active at a time.
        /// </summary>
        private string m_CurrentTextureFileName = "";
        /// <summary>
        /// Texture and normal-map paths for the generic shader. Empty values are still written into
        /// the command, as an empty quoted string.
        /// </summary>
        private string m_CurrentGenShaderTextureFileName = "";
        private string m_CurrentGenShaderNormalMapFileName = "";
        /// <summary>
        /// Culture for numbers embedded in command strings. Using en-US with user overrides
        /// disabled keeps '.' as the decimal separator whatever the Windows regional settings are,
        /// so 0.5 is written as 0.5 and never as 0,5 under a German culture.
        /// </summary>
        private CultureInfo m_EnCult = new CultureInfo("en-US", false);

        public DesignWindow(WglPubMainWindow mainWindow)
        {
            // InitializeComponent must run first because every later step touches the XAML
            // controls.
            this.InitializeComponent();
            // m_MainWindow must be set before translateUI, which reads the main window's language,
            // and before m_CaltanorWindow is taken from it.
            m_MainWindow = mainWindow;
            m_CaltanorWindow = m_MainWindow.CaltanorWindow;
            translateUI();
            // Both combo fills end by selecting item 0, which raises their SelectionChanged
            // handlers once during construction; no project is needed for that, as none is set
            // yet.
            InitTextures();
            InitShaders();
        }

        /// <summary>
        /// Loads a project's stored command strings into the six list boxes. Each list box is
        /// cleared first, so calling Init again with another project replaces the entries instead
        /// of appending to them. From then on the list boxes are the working copy, and every Add,
        /// Edit and Delete rewrites the project list from them through the update*Actions methods.
        /// </summary>
        internal void Init(ProjectSettings currentProject)
        {
            m_CurrentProject = currentProject;

            //Init Colorization UI
            listBoxColorSetting.Items.Clear();
            // Strings are copied as stored without checks; they are only parsed when the user
            // selects them in a list box.
            foreach (string record in m_CurrentProject.ColorActions)
                listBoxColorSetting.Items.Add(record);

            //Init Texturing UI
            listBoxTextureSetting.Items.Clear();
            foreach (string record in m_CurrentProject.TextureActions)
                listBoxTextureSetting.Items.Add(record);

            //Init Transparency
            listBoxTransparencySetting.Items.Clear();
            foreach (string record in m_CurrentProject.TransparencyActions)
                listBoxTransparencySetting.Items.Add(record);

            //Init Shaders UI
            listBoxShaderSetting.Items.Clear();
            foreach (string record in m_CurrentProject.ShaderActions)
                listBoxShaderSetting.Items.Add(record);

            listBoxGenShaderSetting.Items.Clear();
            // Generic-shader strings have their own list box and share no entries with the preset
            // shader list.
            foreach (string record in m_CurrentProject.GenericShaderActions)
                listBoxGenShaderSetting.Items.Add(record);


            //Init 3D Selections
            listBoxHrefSetting.Items.Clear();
            foreach (string record in m_CurrentProject.SelectionActions)
                listBoxHrefSetting.Items.Add(record);
        }

        /// <summary>
        /// Receives the selection string produced by a group_select that one of the tabs started,
        /// and writes it into that tab's entity text box. The string is stored as given; Add and
        /// Edit later require at least three characters, and the parsing handlers expect the
        /// selection to end with its first '}'.
        /// </summary>
        internal void SetSelection(string entitySelection)
        {
            // Case strings must match exactly the values the selection buttons assign; with the
            // initial empty context no case matches and the call does nothing.
            switch (m_CurrentSelectionContext)
            {
                case "Color":
                    textBoxSelectedColorEntities.Text = entitySelection;
                    break;
                case "Transparency":
                    textBoxSelectedTransparencyEntities.Text = entitySelection;
                    break;
                case "Texture":
                    textBoxSelectedTextureEntities.Text = entitySelection;
                    break;
                case "Shader":
                    textBoxSelectedShaderEntities.Text = entitySelection;
                    break;
                case "GenericShader":
                    textBoxSelectedGenShaderEntities.Text = entitySelection;
                    break;
                case "Selection":
                    textBoxSelectedHrefEntities.Text = entitySelection;
                    break;
            }
        }


        /// <summary>
        /// Runs only when the window is really closed, not when it is hidden. It re-enables the
        /// main ribbon and clears the main window's DesingWindow reference so that this instance is
        /// no longer reached through it.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            m_MainWindow.CaltanorRibbon.IsEnabled = true;
            m_MainWindow.DesingWindow = null;
            m_MainWindow.BringIntoView();
        }

        /// <summary>
        /// Replays the whole design onto the viewer. delete_actions_from receives the first action
        /// number after the project's native ones: with NativeActionCount = 12 the command is
        /// delete_actions_from(13), which removes the design actions sent earlier and keeps the
        /// first 12. Resending the stored lists afterwards therefore rebuilds the design from
        /// scratch rather than stacking duplicates on top of an earlier update.
        /// </summary>
        private void buttonUpdateGraphics_Click(object sender, RoutedEventArgs e)
        {
            m_CaltanorWindow.SendRalrenixCommandString("delete_actions_from(" + (m_CurrentProject.NativeActionCount + 1).ToString() + ")");
            // The total over all six lists only decides whether the two global settings and the
            // records are sent at all.
            int actionCount = m_CurrentProject.ColorActions.Count +
                              m_CurrentProject.TransparencyActions.Count +
                              m_CurrentProject.TextureActions.Count + 
                              m_CurrentProject.ShaderActions.Count +
                              m_CurrentProject.GenericShaderActions.Count +
                              m_CurrentProject.SelectionActions.Count;
            if (actionCount > 0)
            {
                // Texture projection and shader texture scale apply to the whole scene and go out
                // before any per-entity record. They are formatted with m_EnCult, so a fractional
                // value such as 0.5 always reaches the viewer with a '.' separator.
                string command = "set_textureprojection(" + Convert.ToString(m_CurrentProject.TextureProjectionX, m_EnCult) + "," +
                                                            Convert.ToString(m_CurrentProject.TextureProjectionY, m_EnCult) + "," +
                                                            Convert.ToString(m_CurrentProject.TextureProjectionZ, m_EnCult) +
                                                            ")";
                m_CaltanorWindow.SendRalrenixCommandString(command);
                command = "set_shader_texturescale(" + Convert.ToString(m_CurrentProject.ShaderTextureScale, m_EnCult) + ")";
                m_CaltanorWindow.SendRalrenixCommandString(command);

                // Records are sent one category at a time in a fixed order: colour, transparency,
                // texture, preset shader, generic shader, selection. Within a category the list
                // order is kept, so a later entry for the same entities is sent after an earlier
                // one.
                foreach (string record in m_CurrentProject.ColorActions)
                    m_CaltanorWindow.SendRalrenixCommandString(record);

                foreach (string record in m_CurrentProject.TransparencyActions)
                    m_CaltanorWindow.SendRalrenixCommandString(record);

                foreach (string record in m_CurrentProject.TextureActions)
                    m_CaltanorWindow.SendRalrenixCommandString(record);

                foreach (string record in m_CurrentProject.ShaderActions)
                    m_CaltanorWindow.SendRalrenixCommandString(record);

                foreach (string record in m_CurrentProject.GenericShaderActions)
                    m_CaltanorWindow.SendRalrenixCommandString(record);

                foreach (string record in m_CurrentProject.SelectionActions)
                    m_CaltanorWindow.SendRalrenixCommandString(record);
            }


            // The evaluate command is sent in every case, including when only the deletion above
            // went out because no records exist.
            m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.EvaluateDisplay);
        }


        /// <summary>
        /// Hides instead of closing, so this instance, its list boxes and field values stay alive
        /// for the next opening. Window_Closed is not raised on this path, so the main window keeps
        /// its reference to the dialog.
        /// </summary>
        private void buttonCloseDesignWindow_Click(object sender, RoutedEventArgs e)
        {
            m_MainWindow.CaltanorRibbon.IsEnabled = true;
            Hide();

            m_MainWindow.BringIntoView();
        }

        /// <summary>
        /// Called before every entity selection. It checks the main window's Move, Zoom and Rotate
        /// toggles in that order and sends only the view command of the first one that is checked;
        /// with Zoom and Rotate both checked only Zoom goes out, and with none checked
        /// nothing is sent.
        /// </summary>
        private void switchOffDynamicMovement()
        {
            // IsChecked is a nullable bool, so comparing with true treats both unchecked and
            // indeterminate as off.
            if (m_MainWindow.MoveButton.IsChecked == true)
            {
                m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.Pan);
            }
            else if (m_MainWindow.ZoomButton.IsChecked == true)
            {
                m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.Zoom);
            }
            else if (m_MainWindow.RotateButton.IsChecked == true)
            {
                m_CaltanorWindow.SendRalrenixCommandId(CaltanorWindowCommandType.Rotation3D);
            }
        }


        #region Colorization

        /// <summary>
        /// Starts picking entities for the colour tab. The context is set before group_select is
        /// sent, so SetSelection fills textBoxSelectedColorEntities when the selection comes back.
        /// Prompt texts follow the main window language with English as the fallback, and byProps
        /// is passed through unchanged as the third argument; each tab uses its own string there.
        /// </summary>
        private void buttonEntityColorSelection_Click(object sender, RoutedEventArgs e)
        {
            switchOffDynamicMovement();

            m_CurrentSelectionContext = "Color";
            string byProps = "011111101000010000010";
            if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
                m_CaltanorWindow.SendRalrenixCommandString("group_select(\"Bitte selektieren\",\"Elem. für Farb-Zuordnung\"," + byProps + ")");
            else if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
                m_CaltanorWindow.SendRalrenixCommandString("group_select(\"Seleccionar elementos\",\"por la asignación de color\"," + byProps + ")");
            else
                m_CaltanorWindow.SendRalrenixCommandString("group_select(\"Please select\",\"Entites for colorization\"," + byProps + ")");
            // Hiding keeps this instance and all its field values intact while the viewer handles
            // the selection.
            Hide();
        }

        /// <summary>
        /// Fills a fixed group selection covering 2D and 3D entity kinds. It is written in brace
        /// form, which listBoxColorSetting_SelectionChanged relies on to find the end of the
        /// selection.
        /// </summary>
        private void buttonEntityColorSelAll_Click(object sender, RoutedEventArgs e)
        {
            textBoxSelectedColorEntities.Text = "{host.lines,host.arcs,host.texts,host.dimensions,host.hatches,host.symbols,host.solids,host.greps}";
        }

        /// <summary>
        /// Lets the user choose the pending colour in the Windows Forms dialog. Its
        /// System.Drawing.Color is copied channel by channel into a WPF Color because the two types
        /// are distinct. rectCurrentColor then holds the value that Add and Edit read, and
        /// cancelling keeps the previous colour, which starts as the XAML red.
        /// </summary>
        private void buttonColorSelector_Click(object sender, RoutedEventArgs e)
        {
            wf.ColorDialog MyDialog = new wf.ColorDialog();
            wf.DialogResult dlgResult = MyDialog.ShowDialog();
            if (dlgResult == wf.DialogResult.OK)
            {
                Color clCol = new Color();
                clCol.A = MyDialog.Color.A;
                clCol.R = MyDialog.Color.R;
                clCol.G = MyDialog.Color.G;
                clCol.B = MyDialog.Color.B;
                SolidColorBrush scb = new SolidColorBrush(clCol);

                rectCurrentColor.Fill = scb;
            }
        }

        /// <summary>
        /// Appends an edit_elcolor record built from the entity text box and rectCurrentColor.
        /// Fewer than three characters count as no selection, so an empty box or {} is rejected
        /// with a localized message. For example, selection {host.lines} with red gives
        /// edit_elcolor({host.lines},RGB(255:0:0)); alpha is not written.
        /// </summary>
        private void buttonAddColorSetting_Click(object sender, RoutedEventArgs e)
        {
            if (textBoxSelectedColorEntities.Text.Length < 3)
            {
                if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
                    MessageBox.Show("Keine Elemente selektiert");
                else if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
                    MessageBox.Show("No hay elementos seleccionados");
                else
                    MessageBox.Show("No entities selected");
                return;
            }
            // The cast holds because rectCurrentColor only ever receives SolidColorBrush fills,
            // from XAML and from buttonColorSelector_Click.
            SolidColorBrush scb = (SolidColorBrush)rectCurrentColor.Fill;
            Color clCol = scb.Color;
            string clString = "RGB(" + clCol.R.ToString() + ":" + clCol.G.ToString() + ":" + clCol.B.ToString() + ")";
            string command = "edit_elcolor(" + textBoxSelectedColorEntities.Text + "," + clString + ")";
            listBoxColorSetting.Items.Add(command);
            // The preview copies the brush itself, so it also shows any alpha the colour dialog
            // returned.
            rectangleColorPreview.Fill = rectCurrentColor.Fill;
            // The project list is rebuilt from the list box after each change, which keeps both in
            // the same order.
            updateProjectColorActions();
            // Selecting the new last entry raises listBoxColorSetting_SelectionChanged, which
            // parses the record back into the entity box and preview.
            listBoxColorSetting.SelectedIndex = listBoxColorSetting.Items.Count - 1;
        }

        /// <summary>
        /// Replaces the selected record with one built from the current fields, keeping its
        /// position. Removing the item first clears the selection, which makes the SelectionChanged
        /// handler return early. Reselecting the saved index afterwards raises the handler again
        /// for the new string.
        /// </summary>
        private void buttonEditColorSetting_Click(object sender, RoutedEventArgs e)
        {
            if (textBoxSelectedColorEntities.Text.Length < 3)
            {
                if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
                    MessageBox.Show("Keine Elemente selektiert");
                else if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
                    MessageBox.Show("No hay elementos seleccionados");
                else
                    MessageBox.Show("No entities selected");
                return;
            }
            // Without a selected entry there is nothing to replace, so the click is ignored after
            // the entity check.
            if (listBoxColorSetting.SelectedItem == null)
                return;
            SolidColorBrush scb = (SolidColorBrush)rectCurrentColor.Fill;
            Color clCol = scb.Color;
            string clString = "RGB(" + clCol.R.ToString() + ":" + clCol.G.ToString() + ":" + clCol.B.ToString() + ")";
            string command = "edit_elcolor(" + textBoxSelectedColorEntities.Text + "," + clString + ")";
            int listItemNr = listBoxColorSetting.SelectedIndex;
            if (listItemNr >= 0)
            {
                listBoxColorSetting.Items.RemoveAt(listItemNr);
                listBoxColorSetting.Items.Insert(listItemNr, command);
                listBoxColorSetting.Items.Refresh();
                listBoxColorSetting.SelectedIndex = listItemNr;
                // This is set after reselecting, so the preview shows rectCurrentColor with its
                // own alpha instead of the opaque colour the parse handler just produced from the
                // record.
                rectangleColorPreview.Fill = rectCurrentColor.Fill;
                updateProjectColorActions();
            }
        }

        /// <summary>
        /// Removes the selected record, empties the preview and rewrites ColorActions; without a
        /// selection it does nothing.
        /// </summary>
        private void buttonDeleteColorSetting_Click(object sender, RoutedEventArgs e)
        {
            if (listBoxColorSetting.SelectedItem == null)
                return;
            listBoxColorSetting.Items.Remove(listBoxColorSetting.SelectedItem);
            listBoxColorSetting.Items.Refresh();
            rectangleColorPreview.Fill = Brushes.Transparent;
            updateProjectColorActions();
        }

        /// <summary>
        /// Empties the project list and the list box directly, so no rebuild from the list box is
        /// needed afterwards.
        /// </summary>
        private void buttonClearColorSetting_Click(object sender, RoutedEventArgs e)
        {
            m_CurrentProject.ColorActions.Clear();
            listBoxColorSetting.Items.Clear();
            rectangleColorPreview.Fill = Brushes.Transparent;
        }

        /// <summary>
        /// Parses the selected record back into the tab. For example,
        /// edit_elcolor({host.lines},RGB(255:0:0)) loses its prefix and every ')' and becomes
        /// {host.lines},RGB(255:0:0. The text up to the first '}' is the selection, and the rest,
        /// ,RGB(255:0:0, splits on ',' into an empty item and RGB(255:0:0. So the colour is item 1
        /// and reads 255:0:0 once RGB( is removed.
        /// </summary>
        private void listBoxColorSetting_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (listBoxColorSetting.SelectedItem == null)
                return;
            string record = (string)listBoxColorSetting.SelectedItem;
            record = record.Replace("edit_elcolor(", "");
            record = record.Replace(")", "");

            // IndexOf finds the first '}', so the selection must end at its first closing brace.
            // Without any '}' IndexOf gives -1, the selection becomes empty and the whole record
            // is treated as the value part.
            string selString = record.Substring(0, record.IndexOf('}') + 1);
            string valueString = record.Substring(record.IndexOf('}') + 1);
            string[] valSplitArr = valueString.Split(new char[] { ',' });
            textBoxSelectedColorEntities.Text = selString;
            string colString = valSplitArr[1].Replace("RGB(", "");
            string[] colSplitArr = colString.Split(new char[] { ':' });
            // Alpha is fixed at 255 because the record stores only R, G and B. Only the entity box
            // and preview change; rectCurrentColor keeps the colour Edit will use.
            SolidColorBrush scBrush = new SolidColorBrush(new Color { A = (byte)255, R = Convert.ToByte(colSplitArr[0]), G = Convert.ToByte(colSplitArr[1]), B = Convert.ToByte(colSplitArr[2]) });
            rectangleColorPreview.Fill = scBrush;
        }

        /// <summary>
        /// Makes ColorActions an exact copy of the list box items in their order. Every path that
        /// changes the colour list box ends with this call, except Clear, which empties both
        /// directly.
        /// </summary>
        private void updateProjectColorActions()
        {
            m_CurrentProject.ColorActions.Clear();
            foreach (string record in listBoxColorSetting.Items)
                m_CurrentProject.ColorActions.Add(record);
        }

        #endregion

        #region Texturing

        /// <summary>
        /// Fills comboBoxTextureSelection from embedded .jpg resources under
        /// WebGL_Publisher.Images.Textures. Each resource name is cut down to a display name, so
        /// WebGL_Publisher.Images.Textures.Brick.jpg becomes Brick. That same name is later written
        /// into commands and used to reopen the resource.
        /// </summary>
        private void InitTextures()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string[] assemblyResourceNames = assembly.GetManifestResourceNames();
            List<string> imageList = new List<string>();
            for (int i = 0; i < assemblyResourceNames.Length; i++)
            {
                string resItem = assemblyResourceNames[i];
                if (resItem.Contains("WebGL_Publisher.Images.Textures."))
                {
                    resItem = resItem.Substring(("WebGL_Publisher.Images.Textures.").Length);
                    resItem = resItem.Replace(".jpg", "");
                    imageList.Add(resItem);
                }
            }
            // Sorting gives the combo an alphabetical order that does not depend on the order of
            // resources in the assembly.
            imageList.Sort();

            // Each combo item is a horizontal StackPanel: the 32-pixel thumbnail at index 0, a
            // spacer at index 1 and the name TextBlock at index 2. Several methods read
            // Children[0] and Children[2] by position, so this layout must not change.
            foreach (string resName in imageList)
            {
                TextBlock tbName = new TextBlock();
                tbName.Text = resName;
                tbName.VerticalAlignment = VerticalAlignment.Center;
                TextBlock space = new TextBlock();
                space.Text = " ";
                Stream myStream = assembly.GetManifestResourceStream("WebGL_Publisher.Images.Textures." + resName + ".jpg");
                var image = new BitmapImage();
                image.BeginInit();
                image.StreamSource = myStream;
                // OnLoad decodes the whole image during EndInit, so the bitmap does not need the
                // stream afterwards.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.EndInit();
                Image imgControl = new Image();
                imgControl.Source = image;
                imgControl.Width = 32;
                StackPanel stackp = new StackPanel();
                stackp.Orientation = Orientation.Horizontal;
                stackp.Children.Add(imgControl);
                stackp.Children.Add(space);
                stackp.Children.Add(tbName);
                comboBoxTextureSelection.Items.Add(stackp);
            }
            // Selecting index 0 makes a preset active from the start and raises
            // comboBoxTextureSelection_SelectionChanged.
            comboBoxTextureSelection.SelectedIndex = 0;
        }

        /// <summary>
        /// Same flow as the colour selection button, but for the texture tab and with its own
        /// byProps string.
        /// </summary>
        private void buttonEntityTextureSelection_Click(object sender, RoutedEventArgs e)
        {
            switchOffDynamicMovement();

            m_CurrentSelectionContext = "Texture";
            string byProps = "000000101000000000010";
            if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
                m_CaltanorWindow.SendRalrenixCommandString("group_select(\"Bitte selektieren\",\"Elem. für Textur-Zuordnung\"," + byProps + ")");
            else if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
                m_CaltanorWindow.SendRalrenixCommandString("group_select(\"Seleccionar elementos\",\"por la asignación de textura\"," + byProps + ")");
            else
                m_CaltanorWindow.SendRalrenixCommandString("group_select(\"Please select\",\"Entites for texture setting\"," + byProps + ")");
            Hide();
        }

        /// <summary>
        /// The default group for textures covers only solids and greps.
        /// </summary>
        private void buttonEntityTextureSelAll_Click(object sender, RoutedEventArgs e)
        {
            textBoxSelectedTextureEntities.Text = "{host.solids,host.greps}";
        }

        /// <summary>
        /// Choosing a preset discards any user texture file, so Add and Edit fall back to the
        /// preset. A null selection, which buttonSelectTextureFile_Click sets, returns at once and
        /// leaves the file name alone.
        /// </summary>
        private void comboBoxTextureSelection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comboBoxTextureSelection.SelectedItem == null)
                return;
            StackPanel stackp = (StackPanel)comboBoxTextureSelection.SelectedItem;
            TextBlock tbName = (TextBlock)stackp.Children[2];
            string textureName = tbName.Text;
            Assembly assembly = Assembly.GetExecutingAssembly();
            Stream myStream = assembly.GetManifestResourceStream("WebGL_Publisher.Images.Textures." + textureName + ".jpg");            
            var image = new BitmapImage();
            image.BeginInit();
            image.StreamSource = myStream;
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.EndInit();
            m_CurrentTextureFileName = "";
            imageTextureFile.Source = null;
        }

        /// <summary>
        /// Lets the user pick a .jpg file; cancelling changes nothing. The full path becomes
        /// m_CurrentTextureFileName and the combo selection is cleared. That raises
        /// comboBoxTextureSelection_SelectionChanged with a null item, so the handler keeps the new
        /// path, and the thumbnail is loaded from the file URI.
        /// </summary>
        private void buttonSelectTextureFile_Click(object sender, RoutedEventArgs e)
        {
            wf.OpenFileDialog MyDialog = new wf.OpenFileDialog();

            // Set filter options.
            MyDialog.Filter = "Jpg files (*.jpg)|*.jpg";
            MyDialog.RestoreDirectory = true;
            MyDialog.FileName = string.Empty;
            if (MyDialog.ShowDialog() != wf.DialogResult.OK)
                return;
            
            m_CurrentTextureFileName = MyDialog.FileName;
            comboBoxTextureSelection.SelectedItem = null;
            imageTextureFile.Source = new BitmapImage(new System.Uri(m_CurrentTextureFileName));
        }

        /// <summary>
        /// Appends an edit_eltexture record. A user file takes precedence over the preset because
        /// it is checked first, and the file path is written in double quotes while a preset name
        /// is written bare. Angle and scales go in as typed. For example, {host.solids} with preset
        /// Brick, angle 0 and both scales 1 gives
        /// edit_eltexture({host.solids},Brick,0,1,1,projected,true).
        /// </summary>
        private void buttonAddTextureSetting_Click(object sender, RoutedEventArgs e)
        {
            if (textBoxSelectedTextureEntities.Text.Length < 3)
            {
                if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
                    MessageBox.Show("Keine Elemente selektiert");
                else if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
                    MessageBox.Show("No hay elementos seleccionados");
                else
                    MessageBox.Show("No entities selected");
                return;
            }
            // With neither a preset nor a file there is nothing to write, so the click is ignored
            // without a message.
            if (comboBoxTextureSelection.SelectedItem == null && m_CurrentTextureFileName == "")
                return;

            // read texture attributes
            string textureAngle = textBoxTextureAngle.Text;
            string textureScaleX = textBoxTextureScaleX.Text;
            string textureScaleY = textBoxTextureScaleY.Text;

            // build native command from textbox strings    
            if (m_CurrentTextureFileName != "")
            {
                string command = "edit_eltexture(" + textBoxSelectedTextureEntities.Text + ",\"" + m_CurrentTextureFileName + "\"," + 
                             textureAngle + "," + textureScaleX + "," + textureScaleY + ",projected,true)";
                listBoxTextureSetting.Items.Add(command);
                // A user file has no combo thumbnail, so the preview is loaded from the file
                // itself.
                imageTexturePreview.Source = new BitmapImage(new System.Uri(m_CurrentTextureFileName));
            }
            else
            {            
                StackPanel stackp = (StackPanel)comboBoxTextureSelection.SelectedItem;
                TextBlock tbName = (TextBlock)stackp.Children[2];
                string textureName = tbName.Text;
                string command = "edit_eltexture(" + textBoxSelectedTextureEntities.Text + "," + textureName + "," +
                             textureAngle + "," + textureScaleX + "," + textureScaleY + ",projected,true)";
                listBoxTextureSetting.Items.Add(command);
                // For a preset, the preview reuses the combo thumbnail found by its name.
                imageTexturePreview.Source = getBitmapFromTextureString(textureName);
            }
            
            updateProjectTextureActions();
            // Selecting the new last entry runs listBoxTextureSetting_SelectionChanged, which
            // refills the entity box and preview from the record.
            listBoxTextureSetting.SelectedIndex = listBoxTextureSetting.Items.Count-1;
        }

        /// <summary>
        /// Builds the same record as buttonAddTextureSetting_Click and puts it in place of the
        /// selected entry, keeping its position. texturePath holds either the file path or the
        /// preset name, so one lookup in getBitmapFromTextureString serves both. Without a selected
        /// entry SelectedIndex is -1 and nothing changes.
        /// </summary>
        private void buttonEditTextureSetting_Click(object sender, RoutedEventArgs e)
        {
            if (textBoxSelectedTextureEntities.Text.Length < 3)
            {
                if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
                    MessageBox.Show("Keine Elemente selektiert");
                else if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
                    MessageBox.Show("No hay elementos seleccionados");
                else
                    MessageBox.Show("No entities selected");
                return;
            }
            if (comboBoxTextureSelection.SelectedItem == null && m_CurrentTextureFileName == "")
                return;


            // read texture attributes
            string textureAngle = textBoxTextureAngle.Text;
            string textureScaleX = textBoxTextureScaleX.Text;
            string textureScaleY = textBoxTextureScaleY.Text;

            // build native command from textbox strings    
            string command;
            string texturePath;
            if (m_CurrentTextureFileName != "")
            {
                texturePath = m_CurrentTextureFileName;
                command = "edit_eltexture(" + textBoxSelectedTextureEntities.Text + ",\"" + m_CurrentTextureFileName + "\"," +
                                             textureAngle + "," + textureScaleX + "," + textureScaleY + ",projected,true)";
            }
            else
            {
                StackPanel stackp = (StackPanel)comboBoxTextureSelection.SelectedItem;
                TextBlock tbName = (TextBlock)stackp.Children[2];
                string textureName = tbName.Text;
                texturePath = textureName;
                command = "edit_eltexture(" + textBoxSelectedTextureEntities.Text + "," + textureName + "," +
                                              textureAngle + "," + textureScaleX + "," + textureScaleY + ",projected,true)";
            }

            int listItemNr = listBoxTextureSetting.SelectedIndex;
            if (listItemNr >= 0)
            {
                listBoxTextureSetting.Items.RemoveAt(listItemNr);
                listBoxTextureSetting.Items.Insert(listItemNr, command);
                listBoxTextureSetting.Items.Refresh();
                listBoxTextureSetting.SelectedIndex = listItemNr;
                imageTexturePreview.Source = getBitmapFromTextureString(texturePath);
                updateProjectTextureActions();
            }
        }

        /// <summary>
        /// Removes the selected record, clears the preview and rewrites TextureActions; without a
        /// selection it does nothing.
        /// </summary>
        private void buttonDeleteTextureSetting_Click(object sender, RoutedEventArgs e)
        {
            if (listBoxTextureSetting.SelectedItem == null)
                return;
            listBoxTextureSetting.Items.Remove(listBoxTextureSetting.SelectedItem);
            listBoxTextureSetting.Items.Refresh();
            imageTexturePreview.Source = null;
            updateProjectTextureActions();
        }

        /// <summary>
        /// Clears the project list and the list box directly, without the rebuild step.
        /// </summary>
        private void buttonClearTextureSetting_Click(object sender, RoutedEventArgs e)
        {
            m_CurrentProject.TextureActions.Clear();
            listBoxTextureSetting.Items.Clear();
            imageTexturePreview.Source = null;
        }

        /// <summary>
        /// Restores only the entity box and the preview from the selected record; angle, scales and
        /// the combo keep their current values for the next Edit. For example,
        /// edit_eltexture({host.solids},Brick,0,1,1,projected,true) becomes
        /// {host.solids},Brick,0,1,1,projected,true once the prefix and ')' are removed. Item 1 of
        /// the value part is Brick, and for a user file it is the path with its quotes removed.
        /// </summary>
        private void listBoxTextureSetting_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (listBoxTextureSetting.SelectedItem == null)
                return;
            string record = (string)listBoxTextureSetting.SelectedItem;
            record = record.Replace("edit_eltexture(", "");
            record = record.Replace(")", "");

            string selString = record.Substring(0, record.IndexOf('}') + 1);
            string valueString = record.Substring(record.IndexOf('}') + 1);
            string[] valSplitArr = valueString.Split(new char[] { ',' });
            textBoxSelectedTextureEntities.Text = selString;
            string textureName = valSplitArr[1].Replace("\"", "");
            imageTexturePreview.Source = getBitmapFromTextureString(textureName);
        }

        // returns the bitmapsource from previously saved bitmaps in the combo box
        // if possible, otherwise from the corresponding file or a "not found" image
        private ImageSource getBitmapFromTextureString(string textureName)
        {            
            // Matching is by exact display name, so a full file path never matches a preset and
            // falls through to the file check.
            foreach (StackPanel stackp in comboBoxTextureSelection.Items)
            {
                TextBlock tbName = (TextBlock)stackp.Children[2];
                Image imgControl = (Image)stackp.Children[0];
                if (tbName.Text == textureName)
                {
                    ImageSource imgSource = imgControl.Source;
                    return imgSource;
                }
            }
            if (File.Exists(textureName))
            {
                return new BitmapImage(new System.Uri(textureName));
            }
            // Fallback used when the name is neither a preset nor an existing file, for example a
            // stored path whose file has since been removed; the preview then shows the embedded
            // NotFound image.
            Assembly assembly = Assembly.GetExecutingAssembly();
            Stream myStream = assembly.GetManifestResourceStream("WebGL_Publisher.Images.NotFound.png");
            var image = new BitmapImage();
            image.BeginInit();
            image.StreamSource = myStream;
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.EndInit();
            return image;
        }

        /// <summary>
        /// Makes TextureActions an exact copy of the texture list box in its order.
        /// </summary>
        private void updateProjectTextureActions()
        {
            m_CurrentProject.TextureActions.Clear();
            foreach (string record in listBoxTextureSetting.Items)
                m_CurrentProject.TextureActions.Add(record);
        }

        #endregion

        #region Transparency

        /// <summary>
        /// Starts picking entities for the transparency tab with its own context and byProps
        /// string, then hides the dialog.
        /// </summary>
        private void buttonEntityTransparencySelection_Click(object sender, RoutedEventArgs e)
        {
            switchOffDynamicMovement();

            m_CurrentSelectionContext = "Transparency";
            string byProps = "000000100000000000010";
            if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
                m_CaltanorWindow.SendRalrenixCommandString("group_select(\"Bitte selektieren\",\"Elem. für Transparenz-Zuordnung\"," + byProps + ")");
            else if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
                m_CaltanorWindow.SendRalrenixCommandString("group_select(\"Seleccionar elementos\",\"por la asignación de transparencia\"," + byProps + ")");
            else
                m_CaltanorWindow.SendRalrenixCommandString("group_select(\"Please select\",\"Entites for transparency setting\"," + byProps + ")");
            Hide();
        }

        /// <summary>
        /// The default group for transparency covers only solids and greps.
        /// </summary>
        private void buttonEntityTransparencySelAll_Click(object sender, RoutedEventArgs e)
        {
            textBoxSelectedTransparencyEntities.Text = "{host.solids,host.greps}";
        }

        /// <summary>
        /// Mirrors the slider into the read-only text box with two decimals and en-US formatting,
        /// so 0.456 shows as 0.46. This text, not the slider value, is what goes into the commands.
        /// The null check covers the handler running while InitializeComponent is still building
        /// the tree, because the text box is declared after the slider.
        /// </summary>
        private void sliderTransparencyValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            
            if (textBoxTransparencyValue != null)
                textBoxTransparencyValue.Text = string.Format(m_EnCult.NumberFormat, "{0:F2}", sliderTransparencyValue.Value); 
        }

        /// <summary>
        /// Appends edit_eltransparency with the text box value, for example
        /// edit_eltransparency({host.solids},0.46), and shows that value in the preview label.
        /// </summary>
        private void buttonAddTransparencySetting_Click(object sender, RoutedEventArgs e)
        {
            if (textBoxSelectedTransparencyEntities.Text.Length < 3)
            {
                if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
                    MessageBox.Show("Keine Elemente selektiert");
                else if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
                    MessageBox.Show("No hay elementos seleccionados");
                else
                    MessageBox.Show("No entities selected");
                return;
            }
            string command = "edit_eltransparency(" + textBoxSelectedTransparencyEntities.Text + "," + textBoxTransparencyValue.Text + ")";
            listBoxTransparencySetting.Items.Add(command);
            labelTransparencyPreview.Content = textBoxTransparencyValue.Text;
            updateProjectTransparencyActions();
            listBoxTransparencySetting.SelectedIndex = listBoxTransparencySetting.Items.Count - 1;
        }

        /// <summary>
        /// Rebuilds the record from the current selection and slider text and puts it in place of
        /// the selected entry; it does nothing without a selected entry.
        /// </summary>
        private void buttonEditTransparencySetting_Click(object sender, RoutedEventArgs e)
        {
            if (textBoxSelectedTransparencyEntities.Text.Length < 3)
            {
                if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
                    MessageBox.Show("Keine Elemente selektiert");
                else if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
                    MessageBox.Show("No hay elementos seleccionados");
                else
                    MessageBox.Show("No entities selected");
                return;
            }
            if (listBoxTransparencySetting.SelectedItem == null)
                return;
            string command = "edit_eltransparency(" + textBoxSelectedTransparencyEntities.Text + "," + textBoxTransparencyValue.Text + ")";
            int listItemNr = listBoxTransparencySetting.SelectedIndex;
            if (listItemNr >= 0)
            {
                listBoxTransparencySetting.Items.RemoveAt(listItemNr);
                listBoxTransparencySetting.Items.Insert(listItemNr, command);
                listBoxTransparencySetting.Items.Refresh();
                listBoxTransparencySetting.SelectedIndex = listItemNr;
                labelTransparencyPreview.Content = textBoxTransparencyValue.Text;
                updateProjectTransparencyActions();
            }
        }

        /// <summary>
        /// Removes the selected record, blanks the preview label and rewrites TransparencyActions.
        /// </summary>
        private void buttonDeleteTransparencySetting_Click(object sender, RoutedEventArgs e)
        {
            if (listBoxTransparencySetting.SelectedItem == null)
                return;
            listBoxTransparencySetting.Items.Remove(listBoxTransparencySetting.SelectedItem);
            listBoxTransparencySetting.Items.Refresh();
            labelTransparencyPreview.Content = "";
            updateProjectTransparencyActions();
        }

        /// <summary>
        /// Clears the project list and the list box directly.
        /// </summary>
        private void buttonClearTransparencySetting_Click(object sender, RoutedEventArgs e)
        {
            m_CurrentProject.TransparencyActions.Clear();
            listBoxTransparencySetting.Items.Clear();
            labelTransparencyPreview.Content = "";
        }

        /// <summary>
        /// For example, edit_eltransparency({host.solids},0.46) becomes {host.solids},0.46. The
        /// value part ,0.46 splits into an empty item and 0.46, so item 1 is the value. Only the
        /// preview label is updated and the slider stays where it is, so a following Edit writes
        /// the slider's value, not the one shown.
        /// </summary>
        private void listBoxTransparencySetting_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (listBoxTransparencySetting.SelectedItem == null)
                return;
            string record = (string)listBoxTransparencySetting.SelectedItem;
            record = record.Replace("edit_eltransparency(", "");
            record = record.Replace(")", "");

            string selString = record.Substring(0, record.IndexOf('}') + 1);
            string valueString = record.Substring(record.IndexOf('}') + 1);
            string[] valSplitArr = valueString.Split(new char[] { ',' });
            textBoxSelectedTransparencyEntities.Text = selString;
            labelTransparencyPreview.Content = valSplitArr[1];
        }

        /// <summary>
        /// Makes TransparencyActions an exact copy of the transparency list box in its order.
        /// </summary>
        private void updateProjectTransparencyActions()
        {
            m_CurrentProject.TransparencyActions.Clear();
            foreach (string record in listBoxTransparencySetting.Items)
                m_CurrentProject.TransparencyActions.Add(record);
        }

        #endregion

        #region Shaders

        /// <summary>
        /// Uses the same item layout and sorting as InitTextures, but for .png resources under
        /// WebGL_Publisher.Images.Shaders. The display name also forms the configuration name
        /// written in commands, for example Glass becomes Glass.shcfg.
        /// </summary>
        private void InitShaders()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string[] assemblyResourceNames = assembly.GetManifestResourceNames();
            List<string> imageList = new List<string>();
            for (int i = 0; i < assemblyResourceNames.Length; i++)
            {
                string resItem = assemblyResourceNames[i];
                if (resItem.Contains("WebGL_Publisher.Images.Shaders."))
                {
                    resItem = resItem.Substring(("WebGL_Publisher.Images.Shaders.").Length);
                    resItem = resItem.Replace(".png", "");
                    imageList.Add(resItem);
                }
            }
            imageList.Sort();

            foreach (string resName in imageList)
            {
                TextBlock tbName = new TextBlock();
                tbName.Text = resName;
                tbName.VerticalAlignment = VerticalAlignment.Center;
                TextBlock space = new TextBlock();
                space.Text = " ";
                Stream myStream = assembly.GetManifestResourceStream("WebGL_Publisher.Images.Shaders." + resName + ".png");
                var image = new BitmapImage();
                image.BeginInit();
                image.StreamSource = myStream;
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.EndInit();
                Image imgControl = new Image();
                imgControl.Source = image;
                imgControl.Width = 32;
                StackPanel stackp = new StackPanel();
                stackp.Orientation = Orientation.Horizontal;
                stackp.Children.Add(imgControl);
                stackp.Children.Add(space);
                stackp.Children.Add(tbName);
                comboBoxShaderSelection.Items.Add(stackp);
            }
            // Index 0 makes a preset shader active from the start, which
            // buttonAddShaderSetting_Click relies on when it reads the combo.
            comboBoxShaderSelection.SelectedIndex = 0;
        }

        /// <summary>
        /// Starts picking entities for the shader tab with the Shader context; the prompt texts
        /// name shader assignment.
        /// </summary>
        private void buttonEntityShaderSelection_Click(object sender, RoutedEventArgs e)
        {
            switchOffDynamicMovement();

            m_CurrentSelectionContext = "Shader";
            string byProps = "000000100000000000010";
            if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
                m_CaltanorWindow.SendRalrenixCommandString("group_select(\"Bitte selektieren\",\"Elem. für Shader-Zuordnung\"," + byProps + ")");
            else if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
                m_CaltanorWindow.SendRalrenixCommandString("group_select(\"Seleccionar elementos\",\"por la asignación de Shader\"," + byProps + ")");
            else
                m_CaltanorWindow.SendRalrenixCommandString("group_select(\"Please select\",\"Entites for shader setting\"," + byProps + ")");
            Hide();
        }

        /// <summary>
        /// The default group for shaders covers only solids and greps.
        /// </summary>
        private void buttonEntityShaderSelAll_Click(object sender, RoutedEventArgs e)
        {
            textBoxSelectedShaderEntities.Text = "{host.solids,host.greps}";
        }

        private void comboBoxShaderSelection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comboBoxShaderSelection.SelectedItem == null)
                return;
            StackPanel stackp = (StackPanel)comboBoxShaderSelection.SelectedItem;
            TextBlock tbName = (TextBlock)stackp.Children[2];
            string shaderName = tbName.Text;
            Assembly assembly = Assembly.GetExecutingAssembly();
            Stream myStream = assembly.GetManifestResourceStream("WebGL_Publisher.Images.Shaders." + shaderName + ".png");
            var image = new BitmapImage();
            image.BeginInit();
            image.StreamSource = myStream;
            image.CacheOption = BitmapCacheOption.OnLoad;
            image.EndInit();
        }

        /// <summary>
        /// Appends set_shaderdisplay with the chosen preset name plus .shcfg, for example
        /// set_shaderdisplay({host.solids},Glass.shcfg). The preview comes from that preset's combo
        /// thumbnail.
        /// </summary>
        private void buttonAddShaderSetting_Click(object sender, RoutedEventArgs e)
        {
            if (textBoxSelectedShaderEntities.Text.Length < 3)
            {
                if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
                    MessageBox.Show("Keine Elemente selektiert");
                else if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
                    MessageBox.Show("No hay elementos seleccionados");
                else
                    MessageBox.Show("No entities selected");
                return;
            }
            StackPanel stackp = (StackPanel)comboBoxShaderSelection.SelectedItem;
            TextBlock tbName = (TextBlock)stackp.Children[2];
            string shaderName = tbName.Text;
            string command = "set_shaderdisplay(" + textBoxSelectedShaderEntities.Text + "," +
                         shaderName + ".shcfg)";
            listBoxShaderSetting.Items.Add(command);
            imageShaderPreview.Source = getBitmapFromShaderString(shaderName);
            updateProjectShaderActions();           
            listBoxShaderSetting.SelectedIndex = listBoxShaderSetting.Items.Count - 1;
        }

        /// <summary>
        /// Replaces the selected entry, keeping its position, with a record for the current
        /// selection and preset. Unlike Add it also returns when no preset is selected.
        /// </summary>
        private void buttonEditShaderSetting_Click(object sender, RoutedEventArgs e)
        {
            if (textBoxSelectedShaderEntities.Text.Length < 3)
            {
                if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
                    MessageBox.Show("Keine Elemente selektiert");
                else if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
                    MessageBox.Show("No hay elementos seleccionados");
                else
                    MessageBox.Show("No entities selected");
                return;
            }
            if (listBoxShaderSetting.SelectedItem == null)
                return;
            if (comboBoxShaderSelection.SelectedItem == null)
                return;
            StackPanel stackp = (StackPanel)comboBoxShaderSelection.SelectedItem;
            TextBlock tbName = (TextBlock)stackp.Children[2];
            string shaderName = tbName.Text;
            string command = "set_shaderdisplay(" + textBoxSelectedShaderEntities.Text + "," +
                         shaderName + ".shcfg)";
            int listItemNr = listBoxShaderSetting.SelectedIndex;
            if (listItemNr >= 0)
            {
                listBoxShaderSetting.Items.RemoveAt(listItemNr);
                listBoxShaderSetting.Items.Insert(listItemNr, command);
                listBoxShaderSetting.Items.Refresh();
                listBoxShaderSetting.SelectedIndex = listItemNr;
                imageShaderPreview.Source = getBitmapFromShaderString(shaderName);
                updateProjectShaderActions();
            }
        }

        /// <summary>
        /// Removes the selected record, clears the preview and rewrites ShaderActions.
        /// </summary>
        private void buttonDeleteShaderSetting_Click(object sender, RoutedEventArgs e)
        {
            if (listBoxShaderSetting.SelectedItem == null)
                return;
            listBoxShaderSetting.Items.Remove(listBoxShaderSetting.SelectedItem);
            listBoxShaderSetting.Items.Refresh();
            imageShaderPreview.Source = null;
            updateProjectShaderActions();
        }

        /// <summary>
        /// Clears the project list and the list box directly.
        /// </summary>
        private void buttonClearShaderSetting_Click(object sender, RoutedEventArgs e)
        {
            m_CurrentProject.ShaderActions.Clear();
            listBoxShaderSetting.Items.Clear();
            imageShaderPreview.Source = null;
        }

        /// <summary>
        /// For example, set_shaderdisplay({host.solids},Glass.shcfg) yields Glass once the prefix,
        /// ')', quotes and .shcfg are removed. That name is looked up among the combo thumbnails,
        /// but the combo itself is not moved to that preset.
        /// </summary>
        private void listBoxShaderSetting_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (listBoxShaderSetting.SelectedItem == null)
                return;
            string record = (string)listBoxShaderSetting.SelectedItem;
            record = record.Replace("set_shaderdisplay(", "");
            record = record.Replace(")", "");

            string selString = record.Substring(0, record.IndexOf('}') + 1);
            string valueString = record.Substring(record.IndexOf('}') + 1);
            string[] valSplitArr = valueString.Split(new char[] { ',' });
            textBoxSelectedShaderEntities.Text = selString;
            string shaderName = valSplitArr[1].Replace("\"","");
            shaderName = shaderName.Replace(".shcfg", "");
            imageShaderPreview.Source = getBitmapFromShaderString(shaderName);
        }

        // returns the bitmapsource from previously saved bitmaps in the combo box        
        private ImageSource getBitmapFromShaderString(string shaderName)
        {
            foreach (StackPanel stackp in comboBoxShaderSelection.Items)
            {
                TextBlock tbName = (TextBlock)stackp.Children[2];
                Image imgControl = (Image)stackp.Children[0];
                if (tbName.Text == shaderName)
                {
                    ImageSource imgSource = imgControl.Source;
                    return imgSource;
                }
            }
            // Unknown names give null, which leaves the preview empty instead of showing the
            // placeholder the texture lookup uses.
            return null;
        }

        /// <summary>
        /// Makes ShaderActions an exact copy of the shader list box in its order.
        /// </summary>
        private void updateProjectShaderActions()
        {
            m_CurrentProject.ShaderActions.Clear();
            foreach (string record in listBoxShaderSetting.Items)
                m_CurrentProject.ShaderActions.Add(record);
        }

        #endregion

        #region GenericShaders

        /// <summary>
        /// Uses the same byProps string and prompt texts as the preset shader tab; only the context
        /// differs, so the result lands in the generic shader tab.
        /// </summary>
        private void buttonEntityGenShaderSelection_Click(object sender, RoutedEventArgs e)
        {
            switchOffDynamicMovement();
            m_CurrentSelectionContext = "GenericShader";
            string byProps = "000000100000000000010";
            if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
                m_CaltanorWindow.SendRalrenixCommandString("group_select(\"Bitte selektieren\",\"Elem. für Shader-Zuordnung\"," + byProps + ")");
            else if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
                m_CaltanorWindow.SendRalrenixCommandString("group_select(\"Seleccionar elementos\",\"por la asignación de Shader\"," + byProps + ")");
            else
                m_CaltanorWindow.SendRalrenixCommandString("group_select(\"Please select\",\"Entites for shader setting\"," + byProps + ")");
            Hide();
        }

        private void buttonEntityGenShaderSelAll_Click(object sender, RoutedEventArgs e)
        {
            // The default group for the generic shader covers only solids and greps.
            textBoxSelectedGenShaderEntities.Text = "{host.solids,host.greps}";
        }

        /// <summary>
        /// Stores the chosen .jpg path for the next Add or Edit and shows it as a thumbnail;
        /// cancelling keeps the previous file.
        /// </summary>
        private void buttonSelectGenShaderTextureFile_Click(object sender, RoutedEventArgs e)
        {
            wf.OpenFileDialog MyDialog = new wf.OpenFileDialog();

            // Set filter options.
            MyDialog.Filter = "Jpg files (*.jpg)|*.jpg";
            MyDialog.RestoreDirectory = true;
            MyDialog.FileName = string.Empty;
            if (MyDialog.ShowDialog() != wf.DialogResult.OK)
                return;

            m_CurrentGenShaderTextureFileName = MyDialog.FileName;
            imageGenShaderTextureFile.Source = new BitmapImage(new System.Uri(m_CurrentGenShaderTextureFileName));
        }
        
        /// <summary>
        /// An empty path is written as "" in the command. When such a record is selected again, the
        /// field is cleared because the name contains no .jpg.
        /// </summary>
        private void buttonClearGenShaderTextureFile_Click(object sender, RoutedEventArgs e)
        {
            m_CurrentGenShaderTextureFileName = "";
            imageGenShaderTextureFile.Source = null;
        }

        /// <summary>
        /// Same as the texture picker, but for the normal map path used by the generic shader.
        /// </summary>
        private void buttonSelectGenShaderNormalMapFile_Click(object sender, RoutedEventArgs e)
        {
            wf.OpenFileDialog MyDialog = new wf.OpenFileDialog();

            // Set filter options.
            MyDialog.Filter = "Jpg files (*.jpg)|*.jpg";
            MyDialog.RestoreDirectory = true;
            MyDialog.FileName = string.Empty;
            if (MyDialog.ShowDialog() != wf.DialogResult.OK)
                return;

            m_CurrentGenShaderNormalMapFileName = MyDialog.FileName;
            imageGenShaderNormalMapFile.Source = new BitmapImage(new System.Uri(m_CurrentGenShaderNormalMapFileName));
        }

        /// <summary>
        /// Clears the normal map path so the next record writes an empty quoted string for it.
        /// </summary>
        private void buttonClearGenShaderNormalMapFile_Click(object sender, RoutedEventArgs e)
        {
            m_CurrentGenShaderNormalMapFileName = "";
            imageGenShaderNormalMapFile.Source = null;
        }

        /// <summary>
        /// Uses the same Windows Forms to WPF colour conversion as buttonColorSelector_Click and
        /// opens on a click on the diffuse swatch itself; cancelling keeps the colour.
        /// </summary>
        private void rectDiffColor_MouseUp(object sender, MouseButtonEventArgs e)
        {
            wf.ColorDialog MyDialog = new wf.ColorDialog();
            wf.DialogResult dlgResult = MyDialog.ShowDialog();
            if (dlgResult == wf.DialogResult.OK)
            {
                Color clCol = new Color();
                clCol.A = MyDialog.Color.A;
                clCol.R = MyDialog.Color.R;
                clCol.G = MyDialog.Color.G;
                clCol.B = MyDialog.Color.B;
                SolidColorBrush scb = new SolidColorBrush(clCol);

                rectDiffColor.Fill = scb;
            }
        }

        /// <summary>
        /// Colour pick for the specular swatch, converted in the same way.
        /// </summary>
        private void rectSpecColor_MouseUp(object sender, MouseButtonEventArgs e)
        {
            wf.ColorDialog MyDialog = new wf.ColorDialog();
            wf.DialogResult dlgResult = MyDialog.ShowDialog();
            if (dlgResult == wf.DialogResult.OK)
            {
                Color clCol = new Color();
                clCol.A = MyDialog.Color.A;
                clCol.R = MyDialog.Color.R;
                clCol.G = MyDialog.Color.G;
                clCol.B = MyDialog.Color.B;
                SolidColorBrush scb = new SolidColorBrush(clCol);

                rectSpecColor.Fill = scb;
            }
        }

        /// <summary>
        /// Colour pick for the ambient swatch, converted in the same way.
        /// </summary>
        private void rectAmbColor_MouseUp(object sender, MouseButtonEventArgs e)
        {
            wf.ColorDialog MyDialog = new wf.ColorDialog();
            wf.DialogResult dlgResult = MyDialog.ShowDialog();
            if (dlgResult == wf.DialogResult.OK)
            {
                Color clCol = new Color();
                clCol.A = MyDialog.Color.A;
                clCol.R = MyDialog.Color.R;
                clCol.G = MyDialog.Color.G;
                clCol.B = MyDialog.Color.B;
                SolidColorBrush scb = new SolidColorBrush(clCol);

                rectAmbColor.Fill = scb;
            }
        }

        /// <summary>
        /// Builds set_generic_shaderdisplay with eleven values after the selection, in a fixed
        /// order: texture path, normal map path, texture size, diffuse, specular and ambient
        /// colour, shininess, transparency, bump depth and reflectivity. With the XAML defaults and
        /// no files this gives
        /// set_generic_shaderdisplay({host.solids},"","",1,RGB(255:255:255),RGB(255:255:255),RGB(128:128:128),50,0,1,0).
        /// These positions must match the indexes read in listBoxGenShaderSetting_SelectionChanged.
        /// </summary>
        private void buttonAddGenShaderSetting_Click(object sender, RoutedEventArgs e)
        {
            if (textBoxSelectedGenShaderEntities.Text.Length < 3)
            {
                if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
                    MessageBox.Show("Keine Elemente selektiert");
                else if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
                    MessageBox.Show("No hay elementos seleccionados");
                else
                    MessageBox.Show("No entities selected");
                return;
            }
            // The casts hold because the swatches start with XAML solid colours and are only given
            // SolidColorBrush fills afterwards.
            SolidColorBrush scb = (SolidColorBrush)rectDiffColor.Fill;
            Color clCol = scb.Color;
            string diffColString = "RGB(" + clCol.R.ToString() + ":" + clCol.G.ToString() + ":" + clCol.B.ToString() + ")";
            scb = (SolidColorBrush)rectSpecColor.Fill;
            clCol = scb.Color;
            string specColString = "RGB(" + clCol.R.ToString() + ":" + clCol.G.ToString() + ":" + clCol.B.ToString() + ")";
            scb = (SolidColorBrush)rectAmbColor.Fill;
            clCol = scb.Color;
            string ambColString = "RGB(" + clCol.R.ToString() + ":" + clCol.G.ToString() + ":" + clCol.B.ToString() + ")";
            // Numeric values are taken as typed; their ranges appear only in the tooltips.
            string shiVal = textBoxGenShaderShiVal.Text;
            string traVal = textBoxGenShaderTraVal.Text;
            string bumpVal = textBoxGenShaderBumpVal.Text;
            string texScaleVal = textBoxGenShaderTexScaleVal.Text;
            string reflVal = textBoxGenShaderReflVal.Text;
            string command = "set_generic_shaderdisplay(" + textBoxSelectedGenShaderEntities.Text + ",\"" + m_CurrentGenShaderTextureFileName + "\",\"" +
                             m_CurrentGenShaderNormalMapFileName + "\"," + texScaleVal + "," + diffColString + "," + specColString + "," + ambColString + "," +
                             shiVal + "," + traVal + "," + bumpVal + "," + reflVal + ")";
            listBoxGenShaderSetting.Items.Add(command);
            updateProjectGenShaderActions();
            // Selecting the new entry runs the parse handler, which also reloads the file fields
            // from the record.
            listBoxGenShaderSetting.SelectedIndex = listBoxGenShaderSetting.Items.Count - 1;
        }

        /// <summary>
        /// Builds the same string as buttonAddGenShaderSetting_Click and puts it in place of the
        /// selected entry, keeping its position.
        /// </summary>
        private void buttonEditGenShaderSetting_Click(object sender, RoutedEventArgs e)
        {
            if (textBoxSelectedGenShaderEntities.Text.Length < 3)
            {
                if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
                    MessageBox.Show("Keine Elemente selektiert");
                else if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
                    MessageBox.Show("No hay elementos seleccionados");
                else
                    MessageBox.Show("No entities selected");
                return;
            }
            SolidColorBrush scb = (SolidColorBrush)rectDiffColor.Fill;
            Color clCol = scb.Color;
            string diffColString = "RGB(" + clCol.R.ToString() + ":" + clCol.G.ToString() + ":" + clCol.B.ToString() + ")";
            scb = (SolidColorBrush)rectSpecColor.Fill;
            clCol = scb.Color;
            string specColString = "RGB(" + clCol.R.ToString() + ":" + clCol.G.ToString() + ":" + clCol.B.ToString() + ")";
            scb = (SolidColorBrush)rectAmbColor.Fill;
            clCol = scb.Color;
            string ambColString = "RGB(" + clCol.R.ToString() + ":" + clCol.G.ToString() + ":" + clCol.B.ToString() + ")";
            string shiVal = textBoxGenShaderShiVal.Text;
            string traVal = textBoxGenShaderTraVal.Text;
            string bumpVal = textBoxGenShaderBumpVal.Text;
            string texScaleVal = textBoxGenShaderTexScaleVal.Text;
            string reflVal = textBoxGenShaderReflVal.Text;
            string command = "set_generic_shaderdisplay(" + textBoxSelectedGenShaderEntities.Text + ",\"" + m_CurrentGenShaderTextureFileName + "\",\"" +
                             m_CurrentGenShaderNormalMapFileName + "\"," + texScaleVal + "," + diffColString + "," + specColString + "," + ambColString + "," +
                             shiVal + "," + traVal + "," + bumpVal + "," + reflVal + ")";
            // Without a selected entry SelectedIndex is -1 and the built string is discarded.
            int listItemNr = listBoxGenShaderSetting.SelectedIndex;
            if (listItemNr >= 0)
            {
                listBoxGenShaderSetting.Items.RemoveAt(listItemNr);
                listBoxGenShaderSetting.Items.Insert(listItemNr, command);
                listBoxGenShaderSetting.Items.Refresh();
                listBoxGenShaderSetting.SelectedIndex = listItemNr;
                updateProjectGenShaderActions();
            }
        }

        /// <summary>
        /// Removes the selected record and rewrites GenericShaderActions; no preview needs clearing
        /// on this tab.
        /// </summary>
        private void buttonDeleteGenShaderSetting_Click(object sender, RoutedEventArgs e)
        {
            if (listBoxGenShaderSetting.SelectedItem == null)
                return;
            listBoxGenShaderSetting.Items.Remove(listBoxGenShaderSetting.SelectedItem);
            listBoxGenShaderSetting.Items.Refresh();
            updateProjectGenShaderActions();
        }

        /// <summary>
        /// Clears the project list and the list box directly.
        /// </summary>
        private void buttonClearGenShaderSetting_Click(object sender, RoutedEventArgs e)
        {
            m_CurrentProject.GenericShaderActions.Clear();
            listBoxGenShaderSetting.Items.Clear();
        }

        /// <summary>
        /// Parses a generic shader record back into every field of the tab. After the prefix and
        /// every ')' are removed, the value part starts with ',', so item 0 is empty and items 1 to
        /// 10 follow the order written by buttonAddGenShaderSetting_Click. Each RGB( group contains
        /// no comma because its channels are joined with ':', so it stays a single item.
        /// </summary>
        private void listBoxGenShaderSetting_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (listBoxGenShaderSetting.SelectedItem == null)
                return;
            string record = (string)listBoxGenShaderSetting.SelectedItem;
            record = record.Replace("set_generic_shaderdisplay(", "");
            record = record.Replace(")", "");

            string selString = record.Substring(0, record.IndexOf('}') + 1);
            string valueString = record.Substring(record.IndexOf('}') + 1);
            string[] valSplitArr = valueString.Split(new char[] { ',' });
            textBoxSelectedGenShaderEntities.Text = selString;

            string genShaderTextureName = valSplitArr[1].Replace("\"", "");
            string genShaderNormalsName = valSplitArr[2].Replace("\"", "");
            // A path is restored only when it contains .jpg or .jpeg, in any case. The empty
            // string written for no file, or any other text, clears both the path and the
            // thumbnail.
            if (genShaderTextureName.ToLower().Contains(".jpg")||
                genShaderTextureName.ToLower().Contains(".jpeg"))
            {
                m_CurrentGenShaderTextureFileName = genShaderTextureName;
                // getBitmapFromTextureString loads the file if it exists and otherwise the
                // NotFound image, so a missing file still shows a thumbnail.
                imageGenShaderTextureFile.Source = getBitmapFromTextureString(genShaderTextureName);
            }
            else
            {
                m_CurrentGenShaderTextureFileName = "";
                imageGenShaderTextureFile.Source = null;
            }
            if (genShaderNormalsName.ToLower().Contains(".jpg") ||
                genShaderNormalsName.ToLower().Contains(".jpeg"))
            {
                m_CurrentGenShaderNormalMapFileName = genShaderNormalsName;
                imageGenShaderNormalMapFile.Source = getBitmapFromTextureString(genShaderNormalsName);
            }
            else
            {
                m_CurrentGenShaderNormalMapFileName = "";
                imageGenShaderNormalMapFile.Source = null;
            }
            // Item 3 is the texture size, and items 4 to 6 are the diffuse, specular and ambient
            // colours. Each colour reads as R:G:B once RGB( is removed, and its alpha is set to
            // 255.
            textBoxGenShaderTexScaleVal.Text = valSplitArr[3];

            string colString = valSplitArr[4].Replace("RGB(", "");
            string[] colSplitArr = colString.Split(new char[] { ':' });
            SolidColorBrush scBrush = new SolidColorBrush(new Color { A = (byte)255, R = Convert.ToByte(colSplitArr[0]), G = Convert.ToByte(colSplitArr[1]), B = Convert.ToByte(colSplitArr[2]) });
            rectDiffColor.Fill = scBrush;
            colString = valSplitArr[5].Replace("RGB(", "");
            colSplitArr = colString.Split(new char[] { ':' });
            scBrush = new SolidColorBrush(new Color { A = (byte)255, R = Convert.ToByte(colSplitArr[0]), G = Convert.ToByte(colSplitArr[1]), B = Convert.ToByte(colSplitArr[2]) });
            rectSpecColor.Fill = scBrush;
            colString = valSplitArr[6].Replace("RGB(", "");
            colSplitArr = colString.Split(new char[] { ':' });
            scBrush = new SolidColorBrush(new Color { A = (byte)255, R = Convert.ToByte(colSplitArr[0]), G = Convert.ToByte(colSplitArr[1]), B = Convert.ToByte(colSplitArr[2]) });
            rectAmbColor.Fill = scBrush;

            // Items 7 to 10 are shininess, transparency, bump depth and reflectivity, copied back
            // as text.
            textBoxGenShaderShiVal.Text = valSplitArr[7];
            textBoxGenShaderTraVal.Text = valSplitArr[8];
            textBoxGenShaderBumpVal.Text = valSplitArr[9];
            textBoxGenShaderReflVal.Text = valSplitArr[10];
        }

        /// <summary>
        /// Makes GenericShaderActions an exact copy of the generic shader list box in its order.
        /// </summary>
        private void updateProjectGenShaderActions()
        {
            m_CurrentProject.GenericShaderActions.Clear();
            foreach (string record in listBoxGenShaderSetting.Items)
                m_CurrentProject.GenericShaderActions.Add(record);
        }

        #endregion

        #region Selection


        /// <summary>
        /// Starts picking entities for the 3D selection tab with the Selection context and this
        /// tab's own byProps string.
        /// </summary>
        private void buttonEntityHrefSelection_Click(object sender, RoutedEventArgs e)
        {
            switchOffDynamicMovement();

            m_CurrentSelectionContext = "Selection";
            string byProps = "011111100000010000110";
            if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
                m_CaltanorWindow.SendRalrenixCommandString("group_select(\"Bitte selektieren\",\"Selektierbare Elemente\"," + byProps + ")");
            else if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
                m_CaltanorWindow.SendRalrenixCommandString("group_select(\"Seleccionar elementos\",\"Selectable entities\"," + byProps + ")");
            else
                m_CaltanorWindow.SendRalrenixCommandString("group_select(\"Please select\",\"Selectable entities\"," + byProps + ")");
            Hide();
        }

        private void buttonEntityHrefSelAll_Click(object sender, RoutedEventArgs e)
        {
            // This default is the widest group of all tabs: the colour tab's list plus components.
            textBoxSelectedHrefEntities.Text = "{host.lines,host.arcs,host.texts,host.dimensions,host.hatches,host.symbols,host.solids,host.greps,host.components}";
        }

        /// <summary>
        /// Appends set_clickmethod with a tooltip and an optional link. Commas are stripped from
        /// both texts because listBoxHrefSetting_SelectionChanged splits on ',', and extra commas
        /// would shift the fields. For example, tooltip Door A with link target gives
        /// set_clickmethod({host.lines},"Door A","callURL(target)"); without a link the second text
        /// is a single space.
        /// </summary>
        private void buttonAddHrefSetting_Click(object sender, RoutedEventArgs e)
        {
            if (textBoxSelectedHrefEntities.Text.Length < 3)
            {
                if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
                    MessageBox.Show("Keine Elemente selektiert");
                else if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
                    MessageBox.Show("No hay elementos seleccionados");
                else
                    MessageBox.Show("No entities selected");
                return;
            }
            // A tooltip made only of spaces counts as empty; anything left after removing spaces
            // is accepted.
            if (textBoxHrefToolTip.Text.Replace(" ", "").Length == 0)
            {
                if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
                    MessageBox.Show("Kein Selektionstext angegeben");
                else if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
                    MessageBox.Show("No hay una indicación del texto seleccionado");
                else
                    MessageBox.Show("No selection text given");
                return;
            }
            string hrefOrCallURL;
            // A link is wrapped as callURL(...) inside the second quoted text; otherwise, a link made
            // only of spaces included, a single space is written there.
            if (textBoxHrefUrl.Text.Replace(" ", "").Length > 0)
            {
                hrefOrCallURL = "\"" + textBoxHrefToolTip.Text.Replace(",", "") + "\",\"callURL(" + textBoxHrefUrl.Text.Replace(",", "") + ")\"";
            }
            else
            {
                hrefOrCallURL = "\"" + textBoxHrefToolTip.Text.Replace(",", "") + "\",\" \"";
            }
            string command = "set_clickmethod(" + textBoxSelectedHrefEntities.Text + "," + hrefOrCallURL + ")";
            listBoxHrefSetting.Items.Add(command);
            updateProjectSelectionActions();
            listBoxHrefSetting.SelectedIndex = listBoxHrefSetting.Items.Count - 1;
        }

        /// <summary>
        /// Applies the same checks and builds the same string as Add. The record replaces the
        /// selected entry in place.
        /// </summary>
        private void buttonEditHrefSetting_Click(object sender, RoutedEventArgs e)
        {
            if (textBoxSelectedHrefEntities.Text.Length < 3)
            {
                if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
                    MessageBox.Show("Keine Elemente selektiert");
                else if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
                    MessageBox.Show("No hay elementos seleccionados");
                else
                    MessageBox.Show("No entities selected");
                return;
            }
            if (textBoxHrefToolTip.Text.Replace(" ", "").Length == 0)
            {
                if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
                    MessageBox.Show("Kein Selektionstext angegeben");
                else if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
                    MessageBox.Show("No hay una indicación del texto seleccionado");
                else
                    MessageBox.Show("No selection text given");
                return;
            }
            if (listBoxHrefSetting.SelectedItem == null)
                return;
            string hrefOrCallURL;
            if (textBoxHrefUrl.Text.Replace(" ", "").Length > 0)
            {
                hrefOrCallURL = "\"" + textBoxHrefToolTip.Text.Replace(",", "") + "\",\"callURL(" + textBoxHrefUrl.Text.Replace(",", "") + ")\"";
            }
            else
            {
                hrefOrCallURL = "\"" + textBoxHrefToolTip.Text.Replace(",", "") + "\",\" \"";
            }
            string command = "set_clickmethod(" + textBoxSelectedHrefEntities.Text + "," + hrefOrCallURL + ")";
            int listItemNr = listBoxHrefSetting.SelectedIndex;
            if (listItemNr >= 0)
            {
                listBoxHrefSetting.Items.RemoveAt(listItemNr);
                listBoxHrefSetting.Items.Insert(listItemNr, command);
                listBoxHrefSetting.Items.Refresh();
                listBoxHrefSetting.SelectedIndex = listItemNr;
                updateProjectSelectionActions();
            }
        }

        /// <summary>
        /// Removes the selected record and rewrites SelectionActions.
        /// </summary>
        private void buttonDeleteHrefSetting_Click(object sender, RoutedEventArgs e)
        {
            if (listBoxHrefSetting.SelectedItem == null)
                return;
            listBoxHrefSetting.Items.Remove(listBoxHrefSetting.SelectedItem);
            listBoxHrefSetting.Items.Refresh();
            updateProjectSelectionActions();
        }

        /// <summary>
        /// Clears the project list and the list box directly.
        /// </summary>
        private void buttonClearHrefSetting_Click(object sender, RoutedEventArgs e)
        {
            m_CurrentProject.SelectionActions.Clear();
            listBoxHrefSetting.Items.Clear();
        }

        /// <summary>
        /// Removes the prefix, every ')' and callURL(, so both record forms reduce to
        /// {sel},"tooltip","link". Item 1 is the tooltip and item 2 the link, with quotes removed.
        /// For a record without a link the URL box receives the single space, which Add and Edit
        /// then ignore because they check the link without spaces.
        /// </summary>
        private void listBoxHrefSetting_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (listBoxHrefSetting.SelectedItem == null)
                return;
            string record = (string)listBoxHrefSetting.SelectedItem;
            record = record.Replace("set_clickmethod(", "");
            record = record.Replace(")", "");
            record = record.Replace("callURL(", "");

            string selString = record.Substring(0, record.IndexOf('}') + 1);
            string valueString = record.Substring(record.IndexOf('}') + 1);
            string[] valSplitArr = valueString.Split(new char[] { ',' });
            textBoxSelectedHrefEntities.Text = selString;
            string toolTipText = valSplitArr[1].Replace("\"", "");
            string hrefString = valSplitArr[2].Replace("\"", "");            
            textBoxHrefToolTip.Text = toolTipText;
            textBoxHrefUrl.Text = hrefString;
        }

        /// <summary>
        /// Makes SelectionActions an exact copy of the 3D selection list box in its order.
        /// </summary>
        private void updateProjectSelectionActions()
        {
            m_CurrentProject.SelectionActions.Clear();
            foreach (string record in listBoxHrefSetting.Items)
                m_CurrentProject.SelectionActions.Add(record);
        }

        #endregion

        #region UI translation

        /// <summary>
        /// Replaces the English XAML texts with German or Spanish ones when the lowered English
        /// name of the main window's culture contains german or spanish, as in German (Germany) or
        /// Spanish (Spain); any other language keeps the XAML texts. Every name used here is a
        /// field generated from an x:Name in DesignWindow.xaml, so renaming a control there must be
        /// repeated here. Controls with no entry, such as the 0 and 1 marks under the transparency
        /// slider, keep their XAML text.
        /// </summary>
        private void translateUI()
        {
            if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("german"))
            {
                // German block; the title keeps the XAML value Design.
                Title = "Design";
                ColorTab.Header = "Farbe";
                ColorTab.ToolTip = "Definieren Sie Elementfarben";
                buttonColorSelector.ToolTip = "Selektieren Sie eine Farbe";
                buttonColorSelector.Content = "Farbselektion";
                rectCurrentColor.ToolTip = "Aktuelle Farbe";
                textBoxSelectedColorEntities.ToolTip = "Elemente";
                buttonEntityColorSelection.ToolTip = "Selektieren Sie Elemente deren Farbe geändert werden soll";
                buttonEntityColorSelection.Content = "Elementselektion";
                listBoxColorSetting.ToolTip = "Farb-Modifikationen";
                buttonAddColorSetting.ToolTip = "Fügen Sie die aktuellen Einstellungen zu der Modifikationsliste hinzu";
                buttonAddColorSetting.Content = "Hinzufügen";
                buttonEditColorSetting.ToolTip = "Editieren Sie den aktuellen Eintrag in der Modifikationsliste";
                buttonEditColorSetting.Content = "Editieren";
                buttonDeleteColorSetting.ToolTip = "Löschen Sie den aktuellen Eintrag in der Modifikationsliste";
                buttonDeleteColorSetting.Content = "Löschen";
                buttonClearColorSetting.ToolTip = "Leeren Sie die Modifikationsliste";
                buttonClearColorSetting.Content = "Leeren";
                rectangleColorPreview.ToolTip = "Aktuele Farbe";
                buttonEntityColorSelAll.Content = "Alles";

                // Texture tab: the angle and scale captions are Labels, so they take Content,
                // while their text boxes get only ToolTips.
                TextureTab.Header = "Texturen";
                TextureTab.ToolTip = "Definieren Sie Texturen für 3D Elemente (incl. Flächen)";
                textBoxSelectedTextureEntities.ToolTip = "Elemente";
                buttonEntityTextureSelection.ToolTip = "Selektieren Sie Elemente deren Textur geändert werden soll";
                buttonEntityTextureSelection.Content = "Elementselektion";
                listBoxTextureSetting.ToolTip = "Textur-Modifikationen";
                buttonAddTextureSetting.ToolTip = "Fügen Sie die aktuellen Einstellungen zu der Modifikationsliste hinzu";
                buttonAddTextureSetting.Content = "Hinzufügen";
                buttonEditTextureSetting.ToolTip = "Editieren Sie den aktuellen Eintrag in der Modifikationsliste";
                buttonEditTextureSetting.Content = "Editieren";
                buttonDeleteTextureSetting.ToolTip = "Löschen Sie den aktuellen Eintrag in der Modifikationsliste";
                buttonDeleteTextureSetting.Content = "Löschen";
                imageTexturePreview.ToolTip = "Aktuelle Textur";
                comboBoxTextureSelection.ToolTip = "Vordefinierte Texturen";
                textBoxTextureScaleX.ToolTip = "Texturskalierung in X";
                labelTextureScaleX.Content = "X-Skal.";
                textBoxTextureAngle.ToolTip = "Texturwinkel";
                labelTextureAngle.Content = "Winkel (Grad)";
                textBoxTextureScaleY.ToolTip = "Texturskalierung in Y";
                labelTextureScaleY.Content = "Y-Skal.";
                buttonSelectTextureFile.ToolTip = "Selektieren Sie eigene Texturdateien";
                buttonSelectTextureFile.Content = "Bild selektieren";
                buttonClearTextureSetting.ToolTip = "Leeren Sie die Modifikationsliste";
                buttonClearTextureSetting.Content = "Leeren";
                buttonEntityTextureSelAll.Content = "Alles";

                // Transparency tab: the slider and the read-only value box get tooltips only,
                // because their values come from the slider.
                TransparencyTab.Header = "Transparenz";
                TransparencyTab.ToolTip = "Definieren Sie Transparenzwerte für 3D Elemente";
                textBoxSelectedTransparencyEntities.ToolTip = "Elemente";
                buttonEntityTransparencySelection.ToolTip = "Selektieren Sie Elemente deren Transparenz geändert werden soll";
                buttonEntityTransparencySelection.Content = "Elementselektion";
                listBoxTransparencySetting.ToolTip = "Transparenz-Modifikationen";
                buttonAddTransparencySetting.ToolTip = "Fügen Sie die aktuellen Einstellungen zu der Modifikationsliste hinzu";
                buttonAddTransparencySetting.Content = "Hinzufügen";
                buttonEditTransparencySetting.ToolTip = "Editieren Sie den aktuellen Eintrag in der Modifikationsliste";
                buttonEditTransparencySetting.Content = "Editieren";
                buttonDeleteTransparencySetting.ToolTip = "Löschen Sie den aktuellen Eintrag in der Modifikationsliste";
                buttonDeleteTransparencySetting.Content = "Löschen";
                sliderTransparencyValue.ToolTip = "Setzen Sie den Transparenzwert";
                textBoxTransparencyValue.ToolTip = "Aktueller Transparenzwert";
                buttonClearTransparencySetting.ToolTip = "Leeren Sie die Modifikationsliste";
                buttonClearTransparencySetting.Content = "Leeren";
                buttonEntityTransparencySelAll.Content = "Alles";

                // Shader tab: the header keeps the word Shader.
                ShaderTab.Header = "Shader";
                ShaderTab.ToolTip = "Definieren Sie Shader für 3D Elemente";
                textBoxSelectedShaderEntities.ToolTip = "Elemente";
                buttonEntityShaderSelection.ToolTip = "Selektieren Sie Elemente deren Shader geändert werden soll";
                buttonEntityShaderSelection.Content = "Elementselektion";
                listBoxShaderSetting.ToolTip = "Shader-Modifikationen";
                buttonAddShaderSetting.ToolTip = "Fügen Sie die aktuellen Einstellungen zu der Modifikationsliste hinzu";
                buttonAddShaderSetting.Content = "Hinzufügen";
                buttonEditShaderSetting.ToolTip = "Editieren Sie den aktuellen Eintrag in der Modifikationsliste";
                buttonEditShaderSetting.Content = "Editieren";
                buttonDeleteShaderSetting.ToolTip = "Löschen Sie den aktuellen Eintrag in der Modifikationsliste";
                buttonDeleteShaderSetting.Content = "Löschen";
                imageShaderPreview.ToolTip = "Aktueller Shader";
                comboBoxShaderSelection.ToolTip = "Vordefinierte Shader";
                buttonClearShaderSetting.ToolTip = "Leeren Sie die Modifikationsliste";
                buttonClearShaderSetting.Content = "Leeren";
                buttonEntityShaderSelAll.Content = "Alles";

                // Generic shader tab: captions for the two image pickers, the three colour
                // swatches and the five value boxes; the value ranges in the tooltips repeat the
                // ones in the XAML.
                GenShaderTab.Header = "Generischer Shader";
                GenShaderTab.ToolTip = "Definieren Sie den generischen Shader für die Darstellung von 3D Elementen";
                textBoxSelectedGenShaderEntities.ToolTip = "Elemente";
                buttonEntityGenShaderSelection.ToolTip = "Selektieren Sie Elemente die geändert werden sollen";
                buttonEntityGenShaderSelection.Content = "Elementselektion";
                buttonEntityGenShaderSelAll.Content = "Alles";
                buttonAddGenShaderSetting.ToolTip = "Fügen Sie die aktuellen Einstellungen zu der Modifikationsliste hinzu";
                buttonAddGenShaderSetting.Content = "Hinzufügen";
                buttonEditGenShaderSetting.ToolTip = "Editieren Sie den aktuellen Eintrag in der Modifikationsliste";
                buttonEditGenShaderSetting.Content = "Editieren";
                labelGenShaderTexturePreview.Content = "Textur";
                imageGenShaderTextureFile.ToolTip = "Aktuelle Textur";
                buttonSelectGenShaderTextureFile.ToolTip = "Selektieren Sie eine Texturdatei";
                buttonSelectGenShaderTextureFile.Content = "Selektion";
                buttonClearGenShaderTextureFile.ToolTip = "Selektion zurücknehmen";
                buttonClearGenShaderTextureFile.Content = "Löschen";
                labelGenShaderNormalMapPreview.Content = "Normalen";
                imageGenShaderNormalMapFile.ToolTip = "Aktuelle Normalen-Datei";
                buttonSelectGenShaderNormalMapFile.ToolTip = "Selektieren Sie eine Normalen-Datei";
                buttonSelectGenShaderNormalMapFile.Content = "Selektion";
                buttonClearGenShaderNormalMapFile.ToolTip = "Selektion zurücknehmen";
                buttonClearGenShaderNormalMapFile.Content = "Löschen";
                labelGenShaderDiffColor.Content = "Diffuse Farbe";
                rectDiffColor.ToolTip = "Diffuse Farbe";
                labelGenShaderSpecColor.Content = "Reflexionsfarbe";
                rectSpecColor.ToolTip = "Reflexionsfarbe";
                labelGenShaderAmbColor.Content = "Umgebungsfarbe";
                rectAmbColor.ToolTip = "Umgebungsfarbe";
                labelGenShaderShiVal.Content = "Glanz";
                textBoxGenShaderShiVal.ToolTip = "Definieren Sie den Glanz-Wert (0-1000)";
                labelGenShaderTraVal.Content = "Transparenz";
                textBoxGenShaderTraVal.ToolTip = "Definieren Sie den Transparenz-Wert (0-1)";
                labelGenShaderBumpVal.Content = "Strukturtiefe";
                textBoxGenShaderBumpVal.ToolTip = "Definieren Sie den Wert für die Strukturtiefe";
                labelGenShaderTexScaleVal.Content = "Texturgröße";
                textBoxGenShaderTexScaleVal.ToolTip = "Definieren Sie die Texturgröße";
                labelGenShaderReflVal.Content = "Reflexionsgrad";
                textBoxGenShaderReflVal.ToolTip = "Definieren Sie den Reflexionsgrad (0-1)";
                listBoxGenShaderSetting.ToolTip = "Shader-Modifikationen";
                buttonDeleteGenShaderSetting.ToolTip = "Löschen Sie den aktuellen Eintrag in der Modifikationsliste";
                buttonDeleteGenShaderSetting.Content = "Löschen";
                buttonClearGenShaderSetting.ToolTip = "Leeren Sie die Modifikationsliste";
                buttonClearGenShaderSetting.Content = "Leeren";

                // 3D selection tab: the URL caption keeps its XAML text, and only the URL text box
                // gets a German tooltip.
                HrefTab.Header = "3D Selektion";
                HrefTab.ToolTip = "Definieren Sie Selektionsinformationen für Elemente in 3D";
                textBoxSelectedHrefEntities.ToolTip = "Elemente";
                buttonEntityHrefSelection.ToolTip = "Selektieren Sie Elemente die selektierbar werden sollen";
                buttonEntityHrefSelection.Content = "Elementselektion";
                listBoxHrefSetting.ToolTip = "3D Selektionsdefinitionen";
                buttonAddHrefSetting.ToolTip = "Fügen Sie die aktuellen Einstellungen für die 3D Selektion zu der Modifikationsliste hinzu";
                buttonAddHrefSetting.Content = "Hinzufügen";
                buttonEditHrefSetting.ToolTip = "Editieren Sie den aktuellen Eintrag in der Modifikationsliste";
                buttonEditHrefSetting.Content = "Editieren";
                buttonDeleteHrefSetting.ToolTip = "Löschen Sie den aktuellen Eintrag in der Modifikationsliste";
                buttonDeleteHrefSetting.Content = "Löschen";
                buttonClearHrefSetting.ToolTip = "Leeren Sie die Modifikationsliste";
                buttonClearHrefSetting.Content = "Leeren";
                labelHrefToolTip.Content = "Angezeigter Tooltip";
                textBoxHrefToolTip.ToolTip = "Der Text, der in einem Tooltip Fenster angezeigt wird";
                textBoxHrefUrl.ToolTip = "Der URL, der nach einem Mausklick geöffnet wird";
                buttonEntityHrefSelAll.Content = "Alles";
                        
                // The bottom buttons outside the tabs are translated last; they have no tooltips
                // in XAML or here.
                buttonCloseDesignWindow.Content = "Schließen";
                buttonUpdateGraphics.Content = "Grafik aktualisieren";

            }
            else if (m_MainWindow.m_CurrLanguage.Culture.EnglishName.ToLower().Contains("spanish"))
            {
                // The Spanish block mirrors the German one control by control, so a control added
                // to one block needs an entry in the other as well.
                Title = "El diseño";
                ColorTab.Header = "Color";
                ColorTab.ToolTip = "Definir colores de los elementos";
                buttonColorSelector.ToolTip = "Seleccione un color";
                buttonColorSelector.Content = "Selección de color";
                rectCurrentColor.ToolTip = "Color actual";
                textBoxSelectedColorEntities.ToolTip = "Elementos";
                buttonEntityColorSelection.ToolTip = "Seleccionar elementos cuyo color se ha de cambiar";
                buttonEntityColorSelection.Content = "Sel. de elementos";
                listBoxColorSetting.ToolTip = "Modificación de colores";
                buttonAddColorSetting.ToolTip = "Agregar la configuración actual a la lista de modificación";
                buttonAddColorSetting.Content = "Añadir";
                buttonEditColorSetting.ToolTip = "Editar el registro actual en la lista de modificaciones";
                buttonEditColorSetting.Content = "Editar";
                buttonDeleteColorSetting.ToolTip = "Elimine el registro actual en la lista de modificaciones";
                buttonDeleteColorSetting.Content = "Borrar";
                buttonClearColorSetting.ToolTip = "Vacíe la lista de  modificación";
                buttonClearColorSetting.Content = "Vaciar";
                rectangleColorPreview.ToolTip = "Color actual";
                buttonEntityColorSelAll.Content = "Todo";

                // Spanish texture tab, covering the same controls as the German texture block.
                TextureTab.Header = "Texturas";
                TextureTab.ToolTip = "Definir las texturas para los elementos 3D (incluyendo espacios)";
                textBoxSelectedTextureEntities.ToolTip = "Elementos";
                buttonEntityTextureSelection.ToolTip = "Selecciones los elementos cuya textura desea cambiar";
                buttonEntityTextureSelection.Content = "Sel. de elementos";
                listBoxTextureSetting.ToolTip = "Modificación de texturas";
                buttonAddTextureSetting.ToolTip = "Agregar la configuración actual a la lista de modificación";
                buttonAddTextureSetting.Content = "Agregar";
                buttonEditTextureSetting.ToolTip = "Editar el registro actual en la lista de modificaciones";
                buttonEditTextureSetting.Content = "Editar";
                buttonDeleteTextureSetting.ToolTip = "Elimine el registro actual en la lista de modificaciones";
                buttonDeleteTextureSetting.Content = "Borrar";
                imageTexturePreview.ToolTip = "Textura actual";
                comboBoxTextureSelection.ToolTip = "Texturas predefinidas";
                textBoxTextureScaleX.ToolTip = "Escalación de textura en X";
                labelTextureScaleX.Content = "Escala -X";
                textBoxTextureAngle.ToolTip = "Textura ángulo";
                labelTextureAngle.Content = "Ángulo (grados)";
                textBoxTextureScaleY.ToolTip = "Escala de textura en Y";
                labelTextureScaleY.Content = "Escala- Y";
                buttonSelectTextureFile.ToolTip = "Seleccione los datos propios de textura";
                buttonSelectTextureFile.Content = "Selección de imagen";
                buttonClearTextureSetting.ToolTip = "Vacíe la lista de modificación";
                buttonClearTextureSetting.Content = "Vaciar";
                buttonEntityTextureSelAll.Content = "Todo";

                // Spanish transparency tab; the slider and value box again get tooltips only.
                TransparencyTab.Header = "Transparencia";
                TransparencyTab.ToolTip = "Definir los valores de transparencia para elementos 3D";
                textBoxSelectedTransparencyEntities.ToolTip = "Elementos";
                buttonEntityTransparencySelection.ToolTip = "Seleccione elementos cuya transparencia se van a cambiar";
                buttonEntityTransparencySelection.Content = "Sel. de elementos";
                listBoxTransparencySetting.ToolTip = "Modificaciones de tranparencia";
                buttonAddTransparencySetting.ToolTip = "Añadir configuración actual a la lista de modificaciones";
                buttonAddTransparencySetting.Content = "Agregar";
                buttonEditTransparencySetting.ToolTip = "Editar la entrada actual en la lista de modificaciones";
                buttonEditTransparencySetting.Content = "Editar";
                buttonDeleteTransparencySetting.ToolTip = "Elimine la entrada actual en la lista de modificaciones";
                buttonDeleteTransparencySetting.Content = "Eliminar";
                sliderTransparencyValue.ToolTip = "Poner el valor de la transparencia";
                textBoxTransparencyValue.ToolTip = "Valor actual de la transparencia";
                buttonClearTransparencySetting.ToolTip = "Vacíe la lista de modificaciones";
                buttonClearTransparencySetting.Content = "Vaciar";
                buttonEntityTransparencySelAll.Content = "Todo";

                // Spanish shader tab; the header keeps the word Shader here too.
                ShaderTab.Header = "Shader";
                ShaderTab.ToolTip = "Defina el shader  para elementos 3D";
                textBoxSelectedShaderEntities.ToolTip = "Elementos";
                buttonEntityShaderSelection.ToolTip = "Seleccione los elementos cuyos shader deben ser cambiada";
                buttonEntityShaderSelection.Content = "Sel. de elementos";
                listBoxShaderSetting.ToolTip = "Modificaciones de shader";
                buttonAddShaderSetting.ToolTip = "Agregar la configuración actual a la lista de modificación";
                buttonAddShaderSetting.Content = "Agregar";
                buttonEditShaderSetting.ToolTip = "Editar el registro actual en  la lista de modificaciones";
                buttonEditShaderSetting.Content = "Editar";
                buttonDeleteShaderSetting.ToolTip = "Elimine el registro actual en la lista de modificaciones";
                buttonDeleteShaderSetting.Content = "Eliminar";
                imageShaderPreview.ToolTip = "Shader actual";
                comboBoxShaderSelection.ToolTip = "Shader predefinidos";
                buttonClearShaderSetting.ToolTip = "Vacíe la lista de modificación";
                buttonClearShaderSetting.Content = "Vaciar";
                buttonEntityShaderSelAll.Content = "Todo";

                // Spanish generic shader tab, with the same value ranges in the tooltips as the
                // XAML.
                GenShaderTab.Header = "Shader Genérico";
                GenShaderTab.ToolTip = "Defina el shader genérico para la presentacion de los elementos 3D";
                textBoxSelectedGenShaderEntities.ToolTip = "Elementos";
                buttonEntityGenShaderSelection.ToolTip = "Selecciones los elementos desea cambiar";
                buttonEntityGenShaderSelection.Content = "Sel. de elementos";
                buttonEntityGenShaderSelAll.Content = "Todo";
                buttonAddGenShaderSetting.ToolTip = "Agregar la configuración actual a la lista de modificación";
                buttonAddGenShaderSetting.Content = "Añadir";
                buttonEditGenShaderSetting.ToolTip = "Editar el registro actual en la lista de modificaciones";
                buttonEditGenShaderSetting.Content = "Editar";
                labelGenShaderTexturePreview.Content = "Textura";
                imageGenShaderTextureFile.ToolTip = "Textura actual";
                buttonSelectGenShaderTextureFile.ToolTip = "Seleccionar un archivo de textura";
                buttonSelectGenShaderTextureFile.Content = "Selección";
                buttonClearGenShaderTextureFile.ToolTip = "Cancelar seleccion";
                buttonClearGenShaderTextureFile.Content = "Vaciar";
                labelGenShaderNormalMapPreview.Content = "Normales";
                imageGenShaderNormalMapFile.ToolTip = "Archivo actual de las normales";
                buttonSelectGenShaderNormalMapFile.ToolTip = "Seleccionar un archivo de la normal";
                buttonSelectGenShaderNormalMapFile.Content = "Selección";
                buttonClearGenShaderNormalMapFile.ToolTip = "Cancelar seleccion";
                buttonClearGenShaderNormalMapFile.Content = "Vaciar";
                labelGenShaderDiffColor.Content = "Color difuso";
                rectDiffColor.ToolTip = "Color difuso";
                labelGenShaderSpecColor.Content = "Color de reflexion";
                rectSpecColor.ToolTip = "Color de reflexion";
                labelGenShaderAmbColor.Content = "Ambiente de color";
                rectAmbColor.ToolTip = "Ambiente de color";
                labelGenShaderShiVal.Content = "Brillo";
                textBoxGenShaderShiVal.ToolTip = "Definir el valor de brillo (0-1000)";
                labelGenShaderTraVal.Content = "Transparencia";
                textBoxGenShaderTraVal.ToolTip = "Define el valor de transparencia (0-1)";
                labelGenShaderBumpVal.Content = "Profund. de la estructura";
                textBoxGenShaderBumpVal.ToolTip = "Define el valor de la profundidad de la estructura";
                labelGenShaderTexScaleVal.Content = "Tamaño de la textura";
                textBoxGenShaderTexScaleVal.ToolTip = "Definir el tamaño de la textura";
                labelGenShaderReflVal.Content = "Reflexion";
                textBoxGenShaderReflVal.ToolTip = "Define el valor de reflexion (0-1)";
                listBoxGenShaderSetting.ToolTip = "Modificaciones de shader";
                buttonDeleteGenShaderSetting.ToolTip = "Elimine el registro actual en la lista de modificaciones";
                buttonDeleteGenShaderSetting.Content = "Eliminar";
                buttonClearGenShaderSetting.ToolTip = "Vacíe la lista de modificación";
                buttonClearGenShaderSetting.Content = "Vaciar";

                // Spanish 3D selection tab; the URL caption again keeps its XAML text.
                HrefTab.Header = "Selección 3D";
                HrefTab.ToolTip = "Defina la información de selección para  elementos en 3D";
                textBoxSelectedHrefEntities.ToolTip = "Elementos";
                buttonEntityHrefSelection.ToolTip = "Seleccione los elementos que deben ser seleccionables";
                buttonEntityHrefSelection.Content = "Sel. de elementos";
                listBoxHrefSetting.ToolTip = "Definiciones de Seleccion 3D";
                buttonAddHrefSetting.ToolTip = "Agrege la configuración actual de la selección en 3D a la lista de modificación";
                buttonAddHrefSetting.Content = "Agregar";
                buttonEditHrefSetting.ToolTip = "Editar el registro actual en  la lista de modificaciones";
                buttonEditHrefSetting.Content = "Editar";
                buttonDeleteHrefSetting.ToolTip = "Elimine el registro actual en la lista de modificaciones";
                buttonDeleteHrefSetting.Content = "Eliminar";
                buttonClearHrefSetting.ToolTip = "Vacíe la lista de modificación";
                buttonClearHrefSetting.Content = "Vaciar";
                labelHrefToolTip.Content = "Información de herramientas mostrada";
                textBoxHrefToolTip.ToolTip = "El texto el que se muestra en la ventana de información sobre herramientas";
                textBoxHrefUrl.ToolTip = "La URL que se abre después de pulsar el ratón";
                buttonEntityHrefSelAll.Content = "Todo";

                // Spanish texts for the bottom buttons outside the tabs.
                buttonCloseDesignWindow.Content = "Cerrar";
                buttonUpdateGraphics.Content = "Actualización de gráficos";
            }

        }

        #endregion
    }


}
