// Stand-in for the Unity engine: the called members, printing what the engine would show or play,
// and its frame (Motor), which the example runs.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	
	public class Object {
		public string name;
		/// <summary>
		/// Only a null reference is false here; Unity also treats destroyed objects as false.
		/// </summary>
		public static implicit operator bool(Object o){ return o != null; }
	}
	
	public class GameObject : Object {
		private List<Component> componentes = new List<Component>();
		public Transform transform = new Transform();
		public GameObject(string name){
			this.name = name;
			Motor.cena.Add(this);
		}
		public T AddComponent<T>() where T : Component, new(){
			T c = new T();
			c.gameObject = this;
			c.name = name;
			componentes.Add(c);
			return c;
		}
		public T GetComponent<T>() where T : Component {
			return (T)componentes.Find(c => c is T);
		}
		public Animation animation { get { return GetComponent<Animation>(); } }
		public void SendMessage(string metodo){
			foreach(Component c in componentes){
				// A message no component handles is dropped silently here, while Unity by default
				// logs a no-receiver error.
				MethodInfo m = c.GetType().GetMethod(metodo, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
				if(m != null) m.Invoke(c, null);
			}
		}
		public static GameObject Find(string name){
			return Motor.cena.Find(g => g.name == name);
		}
	}
	
	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}
	
	public class MonoBehaviour : Component {
		public void StartCoroutine(IEnumerator rotina){ Motor.Seguir(rotina); }
	}
	
	public class Transform {
		public Vector3 position;
	}
	
	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z){ this.x = x; this.y = y; this.z = z; }
	}
	
	public class WaitForSeconds {
		public float segundos;
		public WaitForSeconds(float segundos){ this.segundos = segundos; }
	}
	
	public class AudioSource : Component {
		public void Play(){
			if(AudioListener.volume > 0) System.Console.WriteLine(name + " sound");
		}
	}
	
	public class AnimationState {
		public float speed;
	}
	
	public class Animation : Component {
		/// <summary>
		/// Gives a fresh state on each access, so a speed set through it is lost; Unity returns the
		/// clip's own state.
		/// </summary>
		public AnimationState this[string clip] { get { return new AnimationState(); } }
		public void Play(string clip){ System.Console.WriteLine(name + " plays " + clip); }
	}
	
	public static class AudioListener {
		public static float volume = 1;
	}
	
	public static class Time {
		public static float time;
	}
	
	public static class Screen {
		public static int width = 1024;
	}
	
	public static class Input {
		public static Vector3 mousePosition;
		public static bool pressionado;
		/// <summary>
		/// Ignores the button number and reads pressionado, which Exemplo sets.
		/// </summary>
		public static bool GetMouseButton(int botao){ return pressionado; }
	}
	
	public static class PlayerPrefs {
		private static Dictionary<string, object> valores = new Dictionary<string, object>();
		private static T Ler<T>(string chave, T padrao){
			object valor;
			return valores.TryGetValue(chave, out valor) ? (T)valor : padrao;
		}
		public static string GetString(string chave, string padrao){ return Ler(chave, padrao); }
		public static void SetString(string chave, string valor){ valores[chave] = valor; }
		public static int GetInt(string chave){ return Ler(chave, 0); }
		public static void SetInt(string chave, int valor){ valores[chave] = valor; }
		public static void DeleteAll(){ valores.Clear(); }
	}
	
	public static class Application {
		public static void LoadLevel(string cena){ System.Console.WriteLine("LoadLevel " + cena); }
		public static void OpenURL(string url){ System.Console.WriteLine("OpenURL " + url); }
		public static void Quit(){ System.Console.WriteLine("Quit"); }
	}
	
	public static class Debug {
		public static void LogWarning(object mensagem){ System.Console.WriteLine(mensagem); }
	}
	
	// The frame: 1/64 s on, Update on the scripts, and the coroutines whose wait is over go on.
	public static class Motor {
		public static List<GameObject> cena = new List<GameObject>();
		public static Dictionary<IEnumerator, float> rotinas = new Dictionary<IEnumerator, float>();
		
		public static void Seguir(IEnumerator rotina){
			if(!rotina.MoveNext()) return;
			WaitForSeconds espera = rotina.Current as WaitForSeconds;
			rotinas[rotina] = Time.time + (espera == null ? 0 : espera.segundos);
		}
		public static void Quadro(){
			Time.time += 1f / 64;
			foreach(GameObject g in cena.ToArray()) g.SendMessage("Update");
			foreach(IEnumerator r in new List<IEnumerator>(rotinas.Keys)){
				if(rotinas[r] > Time.time) continue;
				rotinas.Remove(r);
				Seguir(r);
			}
		}
	}
}
