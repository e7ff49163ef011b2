/*
 * Makes a sprite clickable and routes each click to a private handler chosen by reflection from
 * the GameObject's own name. A name without an underscore calls the parameterless method of that
 * name, and a name with one passes its second part as an int argument. Most handlers push
 * Est.ckTime one second ahead, and the mouse-down and mouse-up guards drop every click before that
 * time. State is shared through the static Est (tema, nivel, lingua, som) and the Est.menu and
 * Est.main objects. Screen changes hide one element and use setTimeout to show the next one
 * shortly after.
 */
using UnityEngine;
using System.Collections;

public class Botao : MonoBehaviour {
	
	private tk2dSprite bg;
	private string spriteName;
	public bool up;
	private bool dorlezoOn = false;
	
	// Use this for initialization
	void Start () {
		DialogManager.Instance.SetLabel("Ok", "Cancelar", "Sair");
	}
	
	public void OnMouseDown(){
		
		// Debounce: a handler sets Est.ckTime in the future, and clicks before that moment are
		// ignored.
		if(Time.time < Est.ckTime) return;
		
		// Plays the click sound only when an AudioSource is attached to this object.
		if(audio){
			audio.Play();
		}
		
		// For example, "btPlay" splits into one part and calls btPlay(). The lookup uses NonPublic
		// | Instance, so the handler must be a private instance method whose name matches exactly.
		if(this.name.Split('_').Length == 1){
			System.Reflection.MethodInfo theMethod = this.GetType().GetMethod( this.name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			theMethod.Invoke(this, null);
		}else{
			// For example, "conq_3" calls conq(3). The second part must parse as an int, and any
			// parts after it are ignored.
			string methodName = this.name.Split('_')[0];
			int paramOne = int.Parse(this.name.Split('_')[1]);
			System.Reflection.MethodInfo theMethod = this.GetType().GetMethod( methodName, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
			theMethod.Invoke(this, new object[]{paramOne});
		}
		
	}
	
	public void OnMouseDownZ(){}
	
	void OnMouseUp () {
		if(Time.time < Est.ckTime) return;
		// Only objects with up set get a release handler, named from the object's name plus "_up".
		// For example, "btPlay" calls btPlay_up.
		if(!up) return;
		System.Reflection.MethodInfo theMethod = this.GetType().GetMethod( this.name + "_up", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
		theMethod.Invoke(this, null);
	}
	
	#region Acoes Menu
	void btDica(){
		Est.main.Dica();
	}
	void btPause(){
		Est.main.PausaGame();
	}
	void btPlay(){
		// Marks that a drag has started on the play button. Its release is handled in btPlay_up.
		Est.menu.onDragPlay = true;
	}
	void btPlay_up(){
		Est.ckTime = Time.time + 1;
		// The release position picks the language: x > 180 selects English (lingua 0) and x < -180
		// selects Spanish (lingua 1). Between -180 and 180 neither branch runs, and nothing
		// changes.
		if(transform.position.x > 180f){
			//escolheu EN
			Est.menu.RegistrarEvento(Eventos.English);
			Est.lingua = 0;
			
			Interface.hideElement("telaInicial", 1f);
			Est.menu.TelaTema();
		}
		if(transform.position.x < -180f){
			//escolheu ES
			Est.menu.RegistrarEvento(Eventos.Spanish);
			Est.lingua = 1;
			
			Interface.hideElement("telaInicial", 1f);
			Est.menu.TelaTema();
		}
	}
	void btRanking(){
		Est.ckTime = Time.time + 1;
		// The player counts as connected when the stored id is longer than one character.
		// Otherwise the connect flow starts instead of the ranking.
		if(PlayerPrefs.GetString("idFacebook", string.Empty).Length > 1){
			Est.menu.RegistrarEvento(Eventos.Ranking);
			
			Interface.hideElement("telaInicial", 1f);
			Est.menu.Ranking();
		}else{
			Est.menu.ConectarFace();
		}
	}
	void btConquistas(){
		Est.ckTime = Time.time + 1;
		Est.menu.RegistrarEvento(Eventos.Conquistas);
		Est.menu.ConquistasMenu();
	}
	void btFace(){
		Est.ckTime = Time.time + 1;
		// Toggles the connection: when connected, it clears the stored id, email, name and numeric
		// id, resets the button sprite and logs out.
		if(PlayerPrefs.GetString("idFacebook", string.Empty).Length > 1){
			PlayerPrefs.SetString("idFacebook", string.Empty);
			PlayerPrefs.SetString("emailFacebook", string.Empty);
			PlayerPrefs.SetString("nomeFacebook", string.Empty);
			PlayerPrefs.SetInt("id", 0);
			GameObject.Find("btFace").GetComponent<tk2dSprite>().SetSprite("BTN-facebook");
			FB.Logout();
		}else{
			Est.menu.ConectarFace();
		}
	}
	/// <summary>
	/// Each theme handler stores the theme key in Est.tema and passes the theme's index, 0 to 4, to
	/// EscolheDificuldade.
	/// </summary>
	void tema0(){
		//tema Praca
		Est.ckTime = Time.time + 1;
		Est.tema = "praca";
		Est.menu.EscolheDificuldade(0);
	}
	void tema1(){
		//Quarto
		Est.ckTime = Time.time + 1;
		Est.tema = "quarto";
		Est.menu.EscolheDificuldade(1);
	}
	void tema2(){
		//Shopping
		Est.ckTime = Time.time + 1;
		Est.tema = "shopping";
		Est.menu.EscolheDificuldade(2);
	}
	void tema3(){
		//Mercado
		Est.ckTime = Time.time + 1;
		Est.tema = "mercado";
		Est.menu.EscolheDificuldade(3);
	}
	void tema4(){
		//Loja Depto
		Est.ckTime = Time.time + 1;
		Est.tema = "departamento";
		Est.menu.EscolheDificuldade(4);
	}
	void btFacil(){
		Est.ckTime = Time.time + 1;
		Est.nivel = "facil";
		Est.menu.AbreGame();
	}
	void btMedio(){
		Est.ckTime = Time.time + 1;
		Est.nivel = "medio";
		Est.menu.AbreGame();
	}
	void btDificil(){
		Est.ckTime = Time.time + 1;
		Est.nivel = "dificil";
		Est.menu.AbreGame();
	}
	void btVoltarTema(){
		Est.ckTime = Time.time + 1;
		// An empty Est.tema means no theme has been chosen yet, so back returns to the start
		// screen. The 0.3 s delay lets the hide start before the next screen opens.
		if(Est.tema == string.Empty){
			Interface.hideElement("telaTema", 1f);
			setTimeout( () => {
				Interface.showElement("telaInicial", 1f);
			}, .3f);
		}else{
			Interface.hideElement("telaTema", 1f);
			setTimeout( () => {				
				Est.menu.TelaTema();
			}, .3f);
		}
	}
	void btShare(){
		Est.ckTime = Time.time + 1;
		// tentouPublicar blocks a second share. btReplay, btMenu and the other end-of-game buttons
		// reset it.
		if(Est.menu.tentouPublicar) return;
		Est.menu.ShareFacebook();
	}
	void btReplay(){
		Est.ckTime = Time.time + 1;
		Est.menu.tentouPublicar = false;
		Interface.hideElement("telaFinal", 1f);
		setTimeout( () => {
			// The scene name comes from the theme, for example "game_praca".
			Application.LoadLevel("game_" + Est.tema);
		}, .5f);
	}
	void btMenu(){
		Est.ckTime = Time.time + 1;
		Est.menu.tentouPublicar = false;
		GameObject.Find("telaFinal").animation.Play("hidetelaFinal");
		Est.menu.TelaTema();				
	}
	//em caso de pausa
	void btMenuPause(){
		Est.ckTime = Time.time + 1;
		Est.menu.tentouPublicar = false;
		
		Est.main.gameOver = true;
		// Moves the pause blocker to y = 10000, out of view, before the menu scene loads.
		GameObject.Find("bloqueioPause").transform.position = new Vector3(0, 10000, -57);
	
		Application.LoadLevel("menu");
	}
	void btRankingFinal(){
		Est.ckTime = Time.time + 1;
		Est.menu.tentouPublicar = false;
		if(PlayerPrefs.GetString("idFacebook", string.Empty).Length > 1){
			//se ta conectado no face o ranking vem aqui
			Est.menu.RegistrarEvento(Eventos.Ranking);
			Interface.hideElement("telaFinal", 1f);
			Est.menu.Ranking();
		}else{
			Est.menu.ConectarFace();
		}		
	}
	void btPre(){
		Application.OpenURL("http://www.languageschool.example/matriculaonline");
	}
	void btReplayFim(){
		Est.ckTime = Time.time + 1;
		Application.LoadLevel("game_" + Est.tema);
	}
	void btMenuFim(){
		Est.ckTime = Time.time + 1;
		Application.LoadLevel("menu");
	}
	void btVoltarRanking(){
		// Ignores this back button until Menu.pode allows it.
		if(!Menu.pode) return;
		Est.ckTime = Time.time + 1;
		Interface.hideElement("telaRanking", 1f);
		setTimeout( () => {
			Interface.showElement("telaInicial", 1f);
		}, .3f);
	}
	void btPrev(){
		Est.ckTime = Time.time + 1;
		// -1 and +1 step the ranking page backward and forward.
		Est.menu.PassaRanking(-1);
	}
	void btNext(){
		Est.ckTime = Time.time + 1;
		Est.menu.PassaRanking(1);
	}
	
	void btVoltarConquistas(){
		Est.ckTime = Time.time + 1;
		Interface.hideElement("telaConquistas", 1f);
		setTimeout( () => {
			Interface.showElement("telaInicial", 1f);
		}, .3f);
	}
	void conq(int n){
		Est.ckTime = Time.time + 1;
		Debug.LogWarning("conq " + n);
		Est.menu.SelectConquista(n);
	}
	#endregion
	
	#region Botoes dos menus - DORLEZO
	void btDorlezo(){
		Est.ckTime = Time.time + 1f;
		if(dorlezoOn){
			Interface.hideElement("circleDORLEZO", 1f);
		}else{
			Interface.showElement("circleDORLEZO", 1f);
		}
		// dorlezoOn records whether the circle is shown, so each click alternates between hiding
		// and showing it.
		dorlezoOn = !dorlezoOn;
	}
	void btSomDORLEZO(){
		Est.ckTime = Time.time + 0.4f;
		// Est.som true means sound is currently on. The click mutes the global listener and swaps
		// the sprite, then flips the flag.
		if(Est.som){
			//mudando para o som off
			AudioListener.volume = 0;
			GetComponent<tk2dSprite>().SetSprite("BTN-som-off");
		}else{
			//ligando o som
			AudioListener.volume = 1;
			GetComponent<tk2dSprite>().SetSprite("BTN-som");
		}
		Est.som = !Est.som;
	}
	void btSairDORLEZO(){
		Est.ckTime = Time.time + 1f;
		Application.Quit();
	}
	#endregion
	
	#region Utils
	/// <summary>
	/// Runs the action after tempo seconds as a coroutine on this component. WaitForSeconds uses
	/// scaled time, and the action is lost if this object is disabled or destroyed first.
	/// </summary>
	public void setTimeout(System.Action a, float tempo){
		StartCoroutine(SETTIMEOUT(a, tempo));
	}
	public IEnumerator SETTIMEOUT(System.Action a, float tempo){
		yield return new WaitForSeconds(tempo);
		a();
	}
	#endregion
}
