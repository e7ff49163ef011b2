using UnityEngine;

public class Main : MonoBehaviour {
	
	public bool gameOver;
	private bool pausado;
	
	void Awake(){
		Est.main = this;
	}
	
	public void Dica(){
		if(gameOver) return;
		Interface.showElement("dica", 1f);
	}
	public void PausaGame(){
		if(gameOver) return;
		// The overlay comes in front at y 0 and goes back to y 10000.
		pausado = !pausado;
		GameObject.Find("bloqueioPause").transform.position = new Vector3(0, pausado ? 0 : 10000, -57);
	}
}
