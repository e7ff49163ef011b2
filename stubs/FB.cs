// Stand-in for the Facebook SDK: one local account signs in without asking, the friends' scores
// are kept in memory, and answers are handed over as data.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public delegate void FacebookDelegate(FBResult resultado);

public class FBResult {
	public object dados;
	public string Error;
}

public static class FB {
	public static Dictionary<string, int> placares = new Dictionary<string, int>();
	private static Hashtable conta = new Hashtable(){ {"id", "100001"}, {"name", "Jogador"}, {"email", "jogador@localhost"} };
	private static bool conectado;
	
	public static void Login(FacebookDelegate callback){
		conectado = true;
		System.Console.WriteLine("FB login " + conta["name"]);
		// Answers at once with no login dialog, unlike the SDK.
		callback(new FBResult());
	}
	public static void Logout(){
		conectado = false;
		System.Console.WriteLine("FB logout");
	}
	public static void API(string pedido, FacebookDelegate callback){
		FBResult resposta = new FBResult();
		if(!conectado) resposta.Error = "not logged in";
		else resposta.dados = pedido == "/me" ? (object)conta : placares.OrderByDescending(p => p.Value).ToList();
		callback(resposta);
	}
	public static void Feed(string link, string caption, FacebookDelegate callback){
		System.Console.WriteLine("FB feed " + link + " " + caption);
		callback(new FBResult());
	}
	
	public static class AppEvents {
		public static void LogEvent(string evento){ System.Console.WriteLine("FB event " + evento); }
	}
}
