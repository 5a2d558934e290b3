/*
 * Shows a splash window whose read-only status box callers overwrite with each new loading
 * message.
 */
using System.Windows;
using System.Windows.Controls;

namespace WebGL_Publisher
{
	/// <summary>
	/// Interaction logic for splash.xaml
	/// </summary>
	public partial class SplashWindow : Window
	{
		public SplashWindow()
		{
			this.InitializeComponent();
		}

		public void SetText(string textToDisplay)
		{
			// Replaces the previous message; WPF requires calling this from the window's own
			// thread.
			splashText.Text = textToDisplay;
		}
	}
}
