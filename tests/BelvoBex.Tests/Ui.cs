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
		static Form starter;

		/// <summary>One UI thread for all tests, as the program has one: a hidden form keeps its message loop running.</summary>
		static Form Starter()
		{
			if (starter != null) { return starter; }
			var klaar = new ManualResetEventSlim();
			Thread thread = new Thread(() =>
			{
				starter = new Form { ShowInTaskbar = false, Opacity = 0, Size = new System.Drawing.Size(1, 1) };
				starter.Load += (s, e) => klaar.Set();
				Application.Run(starter);
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
			klaar.Wait();
			return starter;
		}

		public static void Run(Func<Task> body, int timeoutSeconds = 60)
		{
			Exception fout = null;
			var klaar = new ManualResetEventSlim();
			Sessie.NieuweDatabase();
			Form s = Starter();
			s.BeginInvoke(new Action(async () =>
			{
				try { await body(); }
				catch (Exception ex) { fout = ex; }
				finally
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != s).ToList())
					{
						// A dialog still open means the test left something unanswered: end it and report what it said.
						if (f.Modal) { fout = fout ?? new InvalidOperationException("Dialog left open: " + AlleTekst(f)); f.DialogResult = DialogResult.No; }
						else { f.Dispose(); }
					}
					klaar.Set();
				}
			}));
			if (!klaar.Wait(TimeSpan.FromSeconds(timeoutSeconds)))
			{
				// Close what the test left open, so a dialog it hangs in doesn't hold the UI thread for the next tests.
				string open = "";
				s.BeginInvoke(new Action(() =>
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f != s).ToList())
					{
						open += " [" + AlleTekst(f) + "]";
						if (f.Modal) { f.DialogResult = DialogResult.No; } else { f.Dispose(); }
					}
				}));
				klaar.Wait(TimeSpan.FromSeconds(10));
				throw new TimeoutException("UI test did not finish; open:" + open);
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

		/// <summary>Clicks a grid's cell the way the mouse does: down, up and click at the cell, through the grid's own handling.</summary>
		public static void Muisklik(DataGridView dgv, string kolom, int regel)
		{
			System.Drawing.Rectangle cel = dgv.GetCellDisplayRectangle(dgv.Columns[kolom].Index, regel, false);
			var muis = new MouseEventArgs(MouseButtons.Left, 1, cel.X + cel.Width / 2, cel.Y + cel.Height / 2, 0);
			foreach (string stap in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
			{
				typeof(DataGridView).GetMethod(stap, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(dgv, new object[] { muis });
			}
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
