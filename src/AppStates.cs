using UnityEngine;

public class AppStates {

	/// <summary>
	/// PUBLISH turns off every test switch; DEVELOPMENT keeps them.
	/// </summary>
	public enum State { DEVELOPMENT, PUBLISH }
}
