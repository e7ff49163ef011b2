// Stand-in for the native dialog plug-in: it keeps the labels its dialogs would show.
public class DialogManager {
	public static DialogManager Instance = new DialogManager();
	public string[] labels;
	public void SetLabel(string ok, string cancel, string close){ labels = new string[]{ok, cancel, close}; }
}
