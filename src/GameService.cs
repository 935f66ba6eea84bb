/*
 * Base component for a game service provider, with empty virtual hooks for subclasses and a log
 * helper that prefixes messages with the service tag.
 */
using UnityEngine;

public class GameService : MonoBehaviour 
{
	public GameServices.Service service;
	public bool isLog = true;
	
	
	public virtual void setUpInitialsAwake(){ }
	
	public virtual void subscribeEvents() { }
	public virtual void unSubscribeEvents() { }

	public virtual void setUpAfterOnEnable() { }
	public virtual void setUpInitialsStart() { }

	/// <summary>
	/// When submitScores is true, a subclass can submit scores before showing the board.
	/// </summary>
	public virtual void showLeaderboards(bool submitScores) { }
	public virtual void submitLeaderboards() { }
	
	public virtual void showAchievements(bool submitScores) { }
	public virtual void submitAchievements() { }
	
	protected void log(string info)
	{
		if(isLog)
		{
			MasterDebug.log("GameService ( " + service.ToString() + " ):" + info);
		}
	}
}
