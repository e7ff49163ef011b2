// Stand-in for 2D Toolkit: its sprite and text mesh print what they would draw.
using UnityEngine;

public class tk2dSprite : MonoBehaviour {
	public void SetSprite(string sprite){ System.Console.WriteLine(name + " sprite " + sprite); }
}

public class tk2dTextMesh : MonoBehaviour {
	public string text;
	public void Commit(){ System.Console.WriteLine(name + " text " + text); }
}
