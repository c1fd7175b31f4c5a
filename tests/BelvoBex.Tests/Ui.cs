using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BelvoBex.Tests
{
	/// <summary>
	/// Runs a test body on its own STA thread with a WinForms message loop, as the program's UI thread does.
	/// </summary>
	public static class Ui
	{
		public static void Run(Func<Task> body, int timeoutSeconds = 120)
		{
			Exception fout = null;
			Thread thread = new Thread(() =>
			{
				SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
				SynchronizationContext.Current.Post(async _ =>
				{
					try { await body(); }
					catch (Exception e) { fout = e; }
					finally
					{
						foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { f.Dispose(); }
						Application.ExitThread();
					}
				}, null);
				Application.Run();
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
			if (!thread.Join(TimeSpan.FromSeconds(timeoutSeconds)))
			{
				throw new TimeoutException("UI test did not finish");
			}
			if (fout != null)
			{
				throw new AggregateException(fout);
			}
		}

		/// <summary>
		/// Answers the next dialog whose caption or text contains <paramref name="tekst"/> with <paramref name="antwoord"/>,
		/// the way a user clicks it; returns a task that completes with the text it showed.
		/// </summary>
		public static Task<string> Beantwoord(string tekst, DialogResult antwoord)
		{
			var klaar = new TaskCompletionSource<string>();
			var timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				Form dialoog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && (f.Text.Contains(tekst) || AlleTekst(f).Contains(tekst)));
				if (dialoog == null) { return; }
				timer.Stop();
				string getoond = AlleTekst(dialoog);
				dialoog.DialogResult = antwoord;
				klaar.TrySetResult(getoond);
			};
			timer.Start();
			return klaar.Task;
		}

		static string AlleTekst(Control c) => c.Text + " " + string.Join(" ", c.Controls.Cast<Control>().Select(AlleTekst));

		/// <summary>Waits until the condition holds, pumping messages meanwhile.</summary>
		public static async Task Wacht(Func<bool> voorwaarde, int seconden = 30)
		{
			DateTime tot = DateTime.Now.AddSeconds(seconden);
			while (!voorwaarde())
			{
				if (DateTime.Now > tot) { throw new TimeoutException("condition not met"); }
				await Task.Delay(50);
			}
		}
	}
}
