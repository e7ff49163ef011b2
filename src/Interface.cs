using UnityEngine;

public class Interface {
	
	// Plays the element's own clip "show<name>" or "hide<name>" at the given speed.
	public static void showElement(string nome, float velocidade){
		Animar(nome, "show" + nome, velocidade);
	}
	public static void hideElement(string nome, float velocidade){
		Animar(nome, "hide" + nome, velocidade);
	}
	private static void Animar(string nome, string clip, float velocidade){
		Animation anim = GameObject.Find(nome).animation;
		anim[clip].speed = velocidade;
		anim.Play(clip);
	}
}
