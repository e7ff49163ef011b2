// The start, in the engine's part: it makes the scene's objects by name, then turns each line read
// into input and runs a frame after it.
using UnityEngine;
using System;
using System.Globalization;

/// <summary>
/// Main builds the scene once, then feeds each line of standard input to Linha until ReadLine
/// returns null.
/// </summary>
public class Exemplo {
	
	static void Main(){
		Montar();
		string linha;
		while((linha = Console.ReadLine()) != null){
			Linha(linha);
		}
	}
	
	public static void Montar(){
		// Both lists are emptied first so each test's Montar starts without earlier objects, which
		// GameObject.Find would otherwise return first, and without their pending coroutines.
		Motor.cena.Clear();
		Motor.rotinas.Clear();
		foreach(string tela in "telaInicial telaTema dificuldades telaRanking telaConquistas telaFinal circleDORLEZO dica".Split(' ')){
			new GameObject(tela).AddComponent<Animation>();
		}
		new GameObject("bloqueioPause").transform.position = new Vector3(0, 10000, -57);
		new GameObject("txtRanking").AddComponent<tk2dTextMesh>();
		new GameObject("txtConquista").AddComponent<tk2dTextMesh>();
		string botoes = "btPlay btRanking btConquistas btFace tema0 tema1 tema2 tema3 tema4 btFacil btMedio btDificil btVoltarTema btShare btReplay btMenu btRankingFinal btPre btReplayFim btMenuFim btVoltarRanking btPrev btNext btVoltarConquistas btDorlezo btSomDORLEZO btSairDORLEZO btDica btPause btMenuPause";
		for(int i = 0; i < 10; i++) botoes += " conq_" + i;
		foreach(string nome in botoes.Split(' ')){
			GameObject bt = new GameObject(nome);
			bt.AddComponent<Botao>().up = nome == "btPlay";
			bt.AddComponent<AudioSource>();
			bt.AddComponent<tk2dSprite>();
		}
		for(int i = 0; i < 5; i++){
			GameObject.Find("tema" + i).transform.position = new Vector3(i * 200 - 350, -100, 0);
		}
		new GameObject("Menu").AddComponent<Menu>();
		new GameObject("Main").AddComponent<Main>();
		// All objects get Awake before any gets Start, so Est.main and Est.menu are set first.
		foreach(string mensagem in new string[]{"Awake", "Start"}){
			foreach(GameObject g in Motor.cena) g.SendMessage(mensagem);
		}
	}
	
	public static void Linha(string linha){
		string[] p = linha.Split(' ');
		// A failing command, such as an unknown object or a missing or malformed argument, prints
		// its base exception's message and skips the frame; an unknown command word still runs
		// one.
		try{
			switch(p[0]){
				case "click": Pressiona(p[1]); Solta(p[1]); break;
				case "down": Pressiona(p[1]); break;
				case "up": Solta(p[1]); break;
				case "mouse": Input.mousePosition.x = float.Parse(p[1], CultureInfo.InvariantCulture); break;
				// wait 1 loops 63 times and the frame below makes 64, one second at 1/64 s each;
				// wait 0 makes only that one frame.
				case "wait": for(int i = 1; i < float.Parse(p[1], CultureInfo.InvariantCulture) * 64; i++) Motor.Quadro(); break;
				case "score": FB.placares[p[1]] = int.Parse(p[2]); break;
				case "pref": PlayerPrefs.SetInt(p[1], int.Parse(p[2])); break;
				case "pos":
					Vector3 v = GameObject.Find(p[1]).transform.position;
					Console.WriteLine(string.Join(" ", p[1], v.x, v.y, v.z));
					break;
			}
			Motor.Quadro();
		}catch(Exception e){
			Console.WriteLine(e.GetBaseException().Message);
		}
	}
	
	static void Pressiona(string nome){
		GameObject bt = GameObject.Find(nome);
		// Matches Menu.Update's offset: btPlay at x 0 gives mouse x 512 on the 1024-wide screen.
		Input.mousePosition.x = bt.transform.position.x + Screen.width / 2;
		// Set before OnMouseDown so GetMouseButton reads pressed during that call.
		Input.pressionado = true;
		bt.SendMessage("OnMouseDown");
	}
	static void Solta(string nome){
		Input.pressionado = false;
		GameObject.Find(nome).SendMessage("OnMouseUp");
	}
}
