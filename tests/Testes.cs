/*
 * xUnit tests that drive the example with the same text commands that Exemplo reads from standard
 * input, then check what the stubs print or the state they leave. xUnit builds a new Testes for
 * each test, so the constructor resets PlayerPrefs and the Est fields, rebuilds the scene with
 * Montar, and only then redirects the console into saida, keeping the setup's own prints out.
 * Rodar empties that buffer, passes each line to Exemplo.Linha and returns the output split into
 * lines, which the tests match whole.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class, as the engine's state is static; each test starts from a fresh scene.
public class Testes {
	
	private StringWriter saida = new StringWriter();
	
	public Testes(){
		PlayerPrefs.DeleteAll();
		Est.ckTime = 0;
		Est.tema = string.Empty;
		Exemplo.Montar();
		Console.SetOut(saida);
	}
	
	private string[] Rodar(string linhas){
		saida.GetStringBuilder().Clear();
		foreach(string linha in linhas.Split('\n')) Exemplo.Linha(linha);
		return saida.ToString().Split('\n');
	}
	
	[Fact]
	public void Despacho(){
		// Each wait 1 moves Time.time on by exactly one second.
		string[] s = Rodar("click conq_3\nclick btDorlezo\nwait 1\nclick btDorlezo");
		Assert.Contains("conq_3 sound", s);
		Assert.Contains("txtConquista text Ganhe em todos os níveis da Quarto", s);
		Assert.Contains("circleDORLEZO plays showcircleDORLEZO", s);
		Assert.DoesNotContain("circleDORLEZO plays hidecircleDORLEZO", s);
	}
	
	[Fact]
	public void MenuDorlezo(){
		Rodar("click btSomDORLEZO");
		Assert.Equal(0, AudioListener.volume);
		string[] s = Rodar("wait 0.5\nclick btSomDORLEZO\nwait 0.5\nclick btSairDORLEZO");
		Assert.Equal(1, AudioListener.volume);
		Assert.Contains("Quit", s);
	}
	
	[Fact]
	public void Lingua(){
		// Pressiona sets mouse x 512 for btPlay, so mouse 520, 100 and 900 are drags of 8, −412
		// and 388 from the centre.
		string[] s = Rodar("down btPlay\nmouse 520\nup btPlay\nwait 1\npos btPlay\ndown btPlay\nmouse 100\nup btPlay");
		Assert.Contains("btPlay 0 0 0", s);
		Assert.Single(s, l => l.StartsWith("FB event"));
		Assert.Equal(1, Est.lingua);
		Assert.Contains("telaTema plays showtelaTema", Rodar("wait 1\ndown btPlay\nmouse 900\nup btPlay"));
		Assert.Equal(0, Est.lingua);
	}
	
	[Fact]
	public void TemaNivel(){
		Assert.Contains("telaInicial plays showtelaInicial", Rodar("click btVoltarTema\nwait 1"));
		string[] s = Rodar("click tema2\npos dificuldades\nwait 1\nclick btMedio\nwait 1\nclick btVoltarTema\nwait 1");
		// This is tema2's place from Montar, 2 × 200 − 350 = 50 at y −100, which
		// EscolheDificuldade copies to the panel.
		Assert.Contains("dificuldades 50 -100 0", s);
		Assert.Contains("LoadLevel game_shopping", s);
		Assert.Contains("telaTema plays showtelaTema", s);
	}
	
	[Fact]
	public void NoJogo(){
		string[] s = Rodar("click btDica\nwait 1\nclick btPause\npos bloqueioPause\nwait 1\nclick btPause\npos bloqueioPause\nwait 1\nclick btPause\nwait 1\nclick btMenuPause\nwait 1\nclick btDica\nwait 1\nclick btPause\npos bloqueioPause");
		// These are PausaGame's overlay y values: 0 while paused, 10000 otherwise.
		Assert.Equal("bloqueioPause 0 0 -57,bloqueioPause 0 10000 -57,bloqueioPause 0 10000 -57", string.Join(",", Array.FindAll(s, l => l.StartsWith("bloqueio"))));
		Assert.Single(s, "dica plays showdica");
		Assert.Contains("LoadLevel menu", s);
	}
	
	[Fact]
	public void TelaFinal(){
		// wait 0.4 runs 26 frames: 25 in the loop, as 0.4 × 64 = 25.6, and one more, about 0.41 s.
		string[] s = Rodar("click tema1\nwait 1\nclick btShare\nwait 1\nclick btShare\nwait 1\nclick btReplay\nwait 0.4");
		Assert.Single(s, l => l.StartsWith("FB feed"));
		Assert.DoesNotContain("LoadLevel game_quarto", s);
		s = Rodar("wait 1\nclick btShare");
		Assert.Contains("LoadLevel game_quarto", s);
		Assert.Single(s, l => l.StartsWith("FB feed"));
	}
	
	[Fact]
	public void ContaFacebook(){
		Assert.Contains("btFace sprite BTN-facebook-on", Rodar("click btFace"));
		Assert.Equal("100001", PlayerPrefs.GetString("idFacebook", string.Empty));
		Assert.Contains("FB logout", Rodar("wait 1\nclick btFace"));
		Assert.Equal(string.Empty, PlayerPrefs.GetString("idFacebook", string.Empty));
	}
	
	[Fact]
	public void Ranking(){
		tk2dTextMesh txt = GameObject.Find("txtRanking").GetComponent<tk2dTextMesh>();
		string primeira = "1. Bia 300\n2. Edu 210\n3. Fabi 150\n4. Ana 120\n5. Duda 95";
		Rodar("score Ana 120\nscore Bia 300\nscore Caio 80\nscore Duda 95\nscore Edu 210\nscore Fabi 150\nscore Gil 60\nclick btRanking");
		Assert.Null(txt.text);
		Rodar("wait 1\nclick btRanking");
		Assert.Equal(primeira, txt.text);
		Rodar("wait 1\nclick btNext\nwait 1\nclick btNext");
		// A second btNext stays on page 1, the last for seven scores as (7 − 1) / 5 = 1.
		Assert.Equal("6. Caio 80\n7. Gil 60", txt.text);
		Rodar("wait 1\nclick btPrev");
		Assert.Equal(primeira, txt.text);
	}
	
	[Fact]
	public void Conquistas(){
		string[] antes = Rodar("pref dino 14\npref partidas 29\npref quarto_facil 1\npref quarto_medio 1\npref praca_medio 1\npref shopping_medio 1\npref mercado_medio 1\nclick btConquistas\nwait 1\nclick btVoltarConquistas\nwait 1");
		// The prefs are set before the click because ConquistasMenu reads them only when it draws
		// the sprites.
		string[] depois = Rodar("pref dino 15\npref partidas 30\npref quarto_dificil 1\npref departamento_medio 1\nwait 1\nclick btConquistas");
		foreach(string conquista in new string[]{"conq_0 sprite dino", "conq_9 sprite partidas", "conq_3 sprite quarto", "conq_7 sprite nivel_2"}){
			Assert.Contains(conquista + "_off", antes);
			Assert.Contains(conquista, depois);
		}
		Assert.Contains("telaInicial plays showtelaInicial", antes);
	}
}
