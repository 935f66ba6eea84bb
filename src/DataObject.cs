/*
 * Base component for persistent data objects. The public load, save, update, reset and
 * resetForNewGame methods each run a virtual hook that subclasses override and then log a message.
 * The hooks do nothing here.
 */
using UnityEngine;

public class DataObject : MonoBehaviour {

	public bool isLogDetailed;
	public bool isLog=true;

    public virtual void setUpInitialsAwake()
    {

    }

	public void load() {
		loadData ();
		log ("This data object loaded.");
	}

	public void save() {
		saveData ();
		log ("This data object saved.");
	}

	public void update() {
		updateData ();
		log ("This data object updated.");
	}

	public void reset() {
		resetData ();
		log ("This data object reset.");
	}

	public void resetForNewGame() {
		resetForNewGameData ();
		log ("This data object reset for new game.");
	}

	protected virtual void loadData() {
	}

	protected virtual void saveData() {
	}

	protected virtual void updateData() {
	}

	protected virtual void resetData() {
	}

	protected virtual void resetForNewGameData() {
	}

	/// <summary>
	/// Logs through MasterDebug only while isLog is set, which is true by default.
	/// </summary>
	protected void log(string info) {
		if (isLog) {
			MasterDebug.log (this.GetType().ToString() + ": " + info);
		}
	}
}
