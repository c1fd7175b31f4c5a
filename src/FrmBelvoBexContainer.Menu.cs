/*
 * Builds the menu strip and puts it in place of the current main menu, disposing the old one.
 */
using System.Windows.Forms;

namespace BelvoBex
{
	public partial class FrmBelvoBexContainer
	{
		async partial void MaakMenuStrip()
		{
			MenuStrip strip = await clDrameviaMenu.MakeMenu();
			if (MainMenuStrip != null)
			{
				Controls.Remove(MainMenuStrip);
				MainMenuStrip.Dispose();
			}
			Controls.Add(strip);
			MainMenuStrip = strip;
		}
	}
}
