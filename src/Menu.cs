/*
 * Menu logic that swaps screens through Interface, loads the chosen theme's scene, and uses FB for
 * login, sharing, analytics and a paged score ranking. Awake publishes the instance in Est.menu.
 * Ranking sets the static pode false until its callback has stored the scores and drawn page 0;
 * PassaRanking then pages through that same list five entries at a time. Achievement sprites get
 * an "_off" suffix until Ganhou finds their PlayerPrefs condition met.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Menu : MonoBehaviour {
	
	public static bool pode = true;
	public bool onDragPlay;
	public bool tentouPublicar;
	private List<KeyValuePair<string, int>> placares = new List<KeyValuePair<string, int>>();
	private int pagina;
	
	void Awake(){
		Est.menu = this;
	}
	
	void Update(){
		if(!onDragPlay) return;
		// btPlay follows the mouse from the screen's middle, and goes back once the mouse is up.
		onDragPlay = Input.GetMouseButton(0);
		Transform play = GameObject.Find("btPlay").transform;
		play.position = new Vector3(onDragPlay ? Input.mousePosition.x - Screen.width / 2 : 0, play.position.y, play.position.z);
	}
	
	#region Telas
	public void RegistrarEvento(Eventos evento){
		FB.AppEvents.LogEvent(evento.ToString());
	}
	public void TelaTema(){
		Est.tema = string.Empty;
		Interface.hideElement("dificuldades", 1f);
		Interface.showElement("telaTema", 1f);
	}
	public void EscolheDificuldade(int n){
		GameObject.Find("dificuldades").transform.position = GameObject.Find("tema" + n).transform.position;
		Interface.showElement("dificuldades", 1f);
	}
	public void AbreGame(){
		Application.LoadLevel("game_" + Est.tema);
	}
	#endregion
	
	#region Facebook
	public void ConectarFace(){
		FB.Login(login => FB.API("/me", resposta => {
			// On error nothing is stored and the button sprite stays as it was; the login result
			// itself is not checked.
			if(resposta.Error != null) return;
			Hashtable conta = (Hashtable)resposta.dados;
			PlayerPrefs.SetString("idFacebook", (string)conta["id"]);
			PlayerPrefs.SetString("nomeFacebook", (string)conta["name"]);
			PlayerPrefs.SetString("emailFacebook", (string)conta["email"]);
			GameObject.Find("btFace").GetComponent<tk2dSprite>().SetSprite("BTN-facebook-on");
		}));
	}
	public void ShareFacebook(){
		tentouPublicar = true;
		FB.Feed("http://www.languageschool.example/matriculaonline", Est.tema + " " + Est.nivel, resposta => {
			if(resposta.Error != null) Debug.LogWarning(resposta.Error);
		});
	}
	public void Ranking(){
		pode = false;
		Interface.showElement("telaRanking", 1f);
		FB.API("/app/scores", resposta => {
			// An error leaves an empty list, so the page is drawn empty rather than with older
			// scores.
			placares = resposta.Error != null ? new List<KeyValuePair<string, int>>() : (List<KeyValuePair<string, int>>)resposta.dados;
			pagina = 0;
			PassaRanking(0);
			pode = true;
		});
	}
	public void PassaRanking(int d){
		// The last page is (Count − 1) / 5: seven scores give pages 0 and 1, and none give (−1) /
		// 5, which C# truncates to 0, so the page never leaves the list's range.
		pagina = System.Math.Clamp(pagina + d, 0, (placares.Count - 1) / 5);
		string texto = string.Empty;
		for(int i = pagina * 5; i < placares.Count && i < pagina * 5 + 5; i++){
			texto += (i + 1) + ". " + placares[i].Key + " " + placares[i].Value + "\n";
		}
		// Trimming the last newline leaves one line break between entries and none after the last.
		Escrever("txtRanking", texto.TrimEnd('\n'));
	}
	#endregion
	
	#region Conquistas
	public void ConquistasMenu(){
		Interface.hideElement("telaInicial", 1f);
		Interface.showElement("telaConquistas", 1f);
		for(int i = 0; i < Conquistas.conquistas.Length; i++){
			string sprite = (string)Conquistas.conquistas[i]["sprite"];
			GameObject.Find("conq_" + i).GetComponent<tk2dSprite>().SetSprite(Ganhou(Conquistas.conquistas[i]) ? sprite : sprite + "_off");
		}
	}
	public void SelectConquista(int n){
		Escrever("txtConquista", (string)Conquistas.conquistas[n]["nome"]);
	}
	// The game scenes store "dino", "partidas", and each win as "<tema>_<nivel>" set to 1.
	private bool Ganhou(Hashtable conquista){
		string[] niveis = {"facil", "medio", "dificil"};
		string[] temas = {"praca", "quarto", "shopping", "mercado", "departamento"};
		int numA = (int)conquista["numA"];
		// A theme needs its three levels won; the default case needs level niveis[numA] won in all
		// five themes, so numA 1 means medio everywhere.
		switch((string)conquista["type"]){
			case "dino": return PlayerPrefs.GetInt("dino") >= numA;
			case "jogar": return PlayerPrefs.GetInt("partidas") >= numA;
			case "tema": return System.Array.TrueForAll(niveis, nivel => PlayerPrefs.GetInt(conquista["tema"] + "_" + nivel) == 1);
			default: return System.Array.TrueForAll(temas, tema => PlayerPrefs.GetInt(tema + "_" + niveis[numA]) == 1);
		}
	}
	#endregion
	
	#region Utils
	private void Escrever(string nome, string texto){
		tk2dTextMesh txt = GameObject.Find(nome).GetComponent<tk2dTextMesh>();
		txt.text = texto;
		txt.Commit();
	}
	#endregion
}
