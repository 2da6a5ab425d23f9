/*
 * Sets the sibling UILabel's text by looking up each key in Localization.instance and inserting
 * the results into format; it refreshes at Start, on later enables, and whenever Localization
 * raises onLocalize.
 */
using UnityEngine;

[AddComponentMenu("NGUI/UI/Localize"), RequireComponent(typeof(UIWidget))]
public class UILocalize : MonoBehaviour
{
	public string[] keys;
	[Multiline]public string format = "{0}";

	UILabel label;
	/// <summary>
	/// Keeps OnEnable from localizing before Start has run.
	/// </summary>
	bool mStarted = false;

	void Awake()
	{
		label = GetComponent<UILabel>();
		Localization.onLocalize += OnLocalize;
	}

	void OnDestroy ()
	{
		Localization.onLocalize -= OnLocalize;
	}

	void OnLocalize (Localization loc)
	{
		Localize();
	}

	void Start ()
	{
		mStarted = true;
		if (Localization.instance != null) Localize();
	}

	void OnEnable ()
	{
		if (mStarted && Localization.instance != null) Localize();
	}

	public void Localize ()
	{
		Localization loc = Localization.instance;
		string[] arr = System.Array.ConvertAll<string,string>(keys, (k) => { return loc.Get(k); } );
		// Translations fill placeholders by key order, so with keys {"a","b"} and format "{0} -
		// {1}" the label reads "A - B".
		label.text = System.String.Format(format, arr);
	}
}
