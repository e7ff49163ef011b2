/*
 * Holds a static table of achievement definitions. Each Hashtable has the same five keys: nome,
 * sprite, type, numA and tema. The type decides what numA and tema mean.
 */
using UnityEngine;
using System.Collections;

public class Conquistas : MonoBehaviour {
	
	/// <summary>
	/// For "dino" and "jogar", numA is a count, 15 or 30. For "nivel", numA is 0 to 2 and tema
	/// holds the difficulty string used in Est.nivel. For "tema", tema holds the theme key used in
	/// Est.tema.
	/// </summary>
	public static Hashtable[] conquistas = {
		new Hashtable(){
			{"nome", "Ache todos os dinossauros"},
			{"sprite", "dino"},
			{"type", "dino"},
			{"numA", 15},
			{"tema", ""}
		},
		new Hashtable(){
			{"nome", "Ganhe em todos os níveis da Praça"},
			{"sprite", "praca"},
			{"type", "tema"},
			{"numA", 0},
			{"tema", "praca"}
		},
		new Hashtable(){
			{"nome", "Ganhe em todos os níveis da Loja de Departamentos"},
			{"sprite", "departamento"},
			{"type", "tema"},
			{"numA", 0},
			{"tema", "departamento"}
		},
		new Hashtable(){
			{"nome", "Ganhe em todos os níveis da Quarto"},
			{"sprite", "quarto"},
			{"type", "tema"},
			{"numA", 0},
			{"tema", "quarto"}
		},
		new Hashtable(){
			{"nome", "Ganhe em todos os níveis da Shopping"},
			{"sprite", "shopping"},
			{"type", "tema"},
			{"numA", 0},
			{"tema", "shopping"}
		},
		new Hashtable(){
			{"nome", "Ganhe em todos os níveis da Mercado"},
			{"sprite", "mercado"},
			{"type", "tema"},
			{"numA", 0},
			{"tema", "mercado"}
		},
		new Hashtable(){
			{"nome", "Ganhe o nível 1 em todos os temas"},
			{"sprite", "nivel_1"},
			{"type", "nivel"},
			{"numA", 0},
			{"tema", "facil"}
		},
		new Hashtable(){
			{"nome", "Ganhe o nível 2 em todos os temas"},
			{"sprite", "nivel_2"},
			{"type", "nivel"},
			{"numA", 1},
			{"tema", "medio"}
		},
		new Hashtable(){
			{"nome", "Ganhe o nível 3 em todos os temas"},
			{"sprite", "nivel_3"},
			{"type", "nivel"},
			{"numA", 2},
			{"tema", "dificil"}
		},
		new Hashtable(){
			{"nome", "Jogue 30 partidas"},
			{"sprite", "partidas"},
			{"type", "jogar"},
			{"numA", 30},
			{"tema", ""}
		}
	};
		
}
