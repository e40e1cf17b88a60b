using System.ComponentModel;

namespace EndInstall
{
	public partial class Installer 
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
	}
}
