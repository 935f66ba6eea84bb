using UnityEngine;

public class Stores {

	/// <summary>
	/// The store the build is made for.
	/// </summary>
	public enum Store { NONE, APP_STORE, GOOGLE_PLAY, AMAZON_APPS }
}
