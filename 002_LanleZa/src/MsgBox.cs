/*
 * Gives each WinForms message box an owner window; Show blocks until the user closes it.
 */
using System.Windows.Forms;

namespace LanleZa
{
	//////////////////////////////////////////////////
	public static class MsgBox
	{
		//////////////////////////////
		//オーナーの上にメッセージを表示する
		public static void Show(IWin32Window owner, string text)
		{
			MessageBox.Show(owner, text);
		}
	}
}
