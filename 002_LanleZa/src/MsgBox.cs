using System.Windows.Forms;

namespace LanleZa
{
	//////////////////////////////////////////////////
	public static class MsgBox
	{
		//////////////////////////////
		//オーナーの上にメッセージを表示する
		public static DialogResult Show(IWin32Window owner, string text)
		{
			return MessageBox.Show(owner, text);
		}
	}
}
