using System;
using System.Windows.Forms;

namespace RDPMan
{
	static class Program
	{
		/// <summary>
		/// アプリケーションのエントリ ポイント
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new FormMain());
		}
	}
}
