using UnityEngine;
using Xunit;

public class InicioTests
{
	[Fact]
	public void J01_Splash_conta_e_carrega_o_menu_pelo_Loading()
	{
		Jogo j = new Jogo("00_Splash");
		Assert.Contains("guitext Contagem: Count: 4", j.Show());
		string eventos = j.Run("wait 5");
		Assert.Contains("scene: 00_00_Loading\nscene: 000_DorvenixNovoMenu", eventos);
		Assert.Equal(0, Engine.Erros);
	}
}
