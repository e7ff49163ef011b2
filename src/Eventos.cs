/// <summary>
/// Analytics event names; Menu.RegistrarEvento logs each under its member name.
/// </summary>
public enum Eventos {
	English,
	Spanish,
	Ranking,
	Conquistas
}
