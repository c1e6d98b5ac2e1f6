// Stand-in for the MahApps.Metro package's dialogs (the package is not served by the registry):
// a plain message box, and a small owned window with a progress bar for the progress dialog.
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace MahApps.Metro.Controls.Dialogs
{
	public enum MessageDialogStyle { Affirmative, AffirmativeAndNegative };

	public enum MessageDialogResult { Affirmative, Negative };

	public static class DialogManager
	{
		public static Task<MessageDialogResult> ShowMessageAsync(this MetroWindow window, string title, string message, MessageDialogStyle style = MessageDialogStyle.Affirmative)
		{
			MessageBoxButton buttons = (style == MessageDialogStyle.AffirmativeAndNegative) ? MessageBoxButton.OKCancel : MessageBoxButton.OK;
			MessageBoxResult answer = window.Dispatcher.Invoke(() => MessageBox.Show(window, message, title, buttons));
			return Task.FromResult(answer == MessageBoxResult.OK ? MessageDialogResult.Affirmative : MessageDialogResult.Negative);
		}

		public static Task<ProgressDialogController> ShowProgressAsync(this MetroWindow window, string title, string message, bool isCancelable = false)
		{
			return Task.FromResult(window.Dispatcher.Invoke(() => new ProgressDialogController(window, title, message, isCancelable)));
		}
	}

	public class ProgressDialogController
	{
		private Window Dialog;
		private ProgressBar Bar = new ProgressBar { Height = 20, Margin = new Thickness(0, 10, 0, 10) };
		private TextBlock Message = new TextBlock { TextWrapping = TextWrapping.Wrap };

		public event EventHandler Canceled;
		public bool IsOpen { get; private set; }

		public double Minimum
		{
			get { return Dialog.Dispatcher.Invoke(() => Bar.Minimum); }
			set { Dialog.Dispatcher.Invoke(() => Bar.Minimum = value); }
		}

		public double Maximum
		{
			get { return Dialog.Dispatcher.Invoke(() => Bar.Maximum); }
			set { Dialog.Dispatcher.Invoke(() => Bar.Maximum = value); }
		}

		internal ProgressDialogController(Window owner, string title, string message, bool isCancelable)
		{
			Message.Text = message;
			StackPanel panel = new StackPanel { Margin = new Thickness(16) };
			panel.Children.Add(Message);
			panel.Children.Add(Bar);
			if (isCancelable)
			{
				Button cancel = new Button { Content = "Cancel", Width = 90, HorizontalAlignment = HorizontalAlignment.Right };
				cancel.Click += (s, e) => Canceled?.Invoke(this, EventArgs.Empty);
				panel.Children.Add(cancel);
			}
			Dialog = new Window
			{
				Title = title,
				Content = panel,
				Width = 460,
				SizeToContent = SizeToContent.Height,
				ResizeMode = ResizeMode.NoResize,
				WindowStartupLocation = WindowStartupLocation.CenterScreen
			};
			if (owner.IsVisible)
			{
				Dialog.Owner = owner;
				Dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
			}
			Dialog.Closed += (s, e) => IsOpen = false;
			IsOpen = true;
			Dialog.Show();
		}

		public void SetProgress(double value)
		{
			Dialog.Dispatcher.Invoke(() => Bar.Value = value);
		}

		public void SetMessage(string message)
		{
			Dialog.Dispatcher.Invoke(() => Message.Text = message);
		}

		public Task CloseAsync()
		{
			Dialog.Dispatcher.Invoke(() =>
			{
				if (IsOpen)
				{ Dialog.Close(); }
			});
			return Task.CompletedTask;
		}
	}
}
