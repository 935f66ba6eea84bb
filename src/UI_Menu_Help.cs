/*
 * Builds the help menu's tabs once at setup. It fills lists of headline and description pairs
 * written in code, then clones the help item template into each tab's grid once per entry. The
 * template is hidden only after all clones exist, so each clone copies the template's state from
 * before it was hidden. The modes and quests lists get no entries here, so their tabs receive no
 * rows.
 */
using UnityEngine;
using System.Collections.Generic;

// Use HelpItemData,UI_HelpItem_Template 
public class UI_Menu_Help : UI_Menu {

	public GameObject 			helpItemTemplate;
	public GameObject			tabParentGrid_General;
	public GameObject			tabParentGrid_Modes;
	public GameObject			tabParentGrid_Quests;
	public GameObject			tabParentGrid_Credits;
	public GameObject			tabParentGrid_Parking;

	public List<HelpItemData> 	uiHelpGeneralList;
	public List<HelpItemData> 	uiHelpModesList;
	public List<HelpItemData>	uiHelpQuestsList;
	public List<HelpItemData>	uiHelpCreditsList;
	public List<HelpItemData>	uiHelpParkingList;

	public UI_Menu_Help()
	{
	}

	public override void setUpInitials ()
	{
		// New lists are made on each call, so a repeated setup does not add entries to old lists.
		// Rows already in the grids are not removed here.
		uiHelpGeneralList 	= new List<HelpItemData>();
		uiHelpModesList 	= new List<HelpItemData>();
		uiHelpQuestsList 	= new List<HelpItemData>();
		uiHelpCreditsList 	= new List<HelpItemData>();
		uiHelpParkingList 	= new List<HelpItemData>();

		setUpHelpItems();
		hideTemplates();
	}

	private void setUpHelpItems()
	{
		addItem("Welcome","We are glad to see you here, lets look at how can we help you", uiHelpGeneralList);
		addItem("Game Aim","Simply park the car in time without crashing", uiHelpGeneralList);
		addItem("Maps and levels","Each map its own location, levels and settings", uiHelpGeneralList);
		addItem("Daily gifts","Come back daily and claim your gift", uiHelpGeneralList);
		addItem("Store","Purchase park helpers for faster and more accurate parking ", uiHelpGeneralList);
		addItem("Rewards","Free rewards to earn, simply play the game and earn more", uiHelpGeneralList);
		addItem("More games","Check out other games and eleminate your boredom", uiHelpGeneralList);
		addItem("Ads","We used minumum amount of ads to not disrturb you while playing the game", uiHelpGeneralList);

		addItem("Parking","Simply park the car when you see park indicator",uiHelpParkingList);
		addItem("Parking Sensors","Sensors detects your park accuracy and precison",uiHelpParkingList);
		addItem("Over Sensors","Park the car over sensors for maximum precision", uiHelpParkingList);
		addItem("Crash detection","Check your crash detector to not to fail", uiHelpParkingList);
		addItem("Countdown Timer","Each level has its own timer to park to the car", uiHelpParkingList);
		addItem("Camera angles","Use camera angles for best view to park", uiHelpParkingList);

		addItem("Thank you","For playing our games", uiHelpCreditsList);
		addItem("Social","You can support us and check the latest news by following our social links", uiHelpCreditsList);
		addItem("Game Engine","Unity", uiHelpCreditsList);
		addItem("Vehicle Physics","Edy Vehicle Physics", uiHelpCreditsList);
		addItem("Font","The Fontry", uiHelpCreditsList);
		addItem("Third Parties","NGUI,  Easy Save, Pool Manager", uiHelpCreditsList);
		addItem("Company","Example Games Studio", uiHelpCreditsList);
		addItem("Special Thanks","All customers that play our games, family, friends, and anyone who contributed this game", uiHelpCreditsList);


		// Each list goes to its own tab grid. An empty list adds nothing.
		fillUIParentGrid(uiHelpGeneralList, tabParentGrid_General);
		fillUIParentGrid(uiHelpModesList, tabParentGrid_Modes);
		fillUIParentGrid(uiHelpQuestsList, tabParentGrid_Quests);
		fillUIParentGrid(uiHelpCreditsList,tabParentGrid_Credits);
		fillUIParentGrid(uiHelpParkingList,tabParentGrid_Parking);

	}

	/// <summary>
	/// Builds one HelpItemData from the two strings and appends it, so the order of calls is the
	/// order of entries in the list.
	/// </summary>
	private void addItem(string headline,string description, List<HelpItemData> list)
	{
		HelpItemData helpItemDataObject 		= new HelpItemData();
		helpItemDataObject.headline 			= headline;
		helpItemDataObject.description 		= description;

		list.Add(helpItemDataObject);
	}

	/// <summary>
	/// Clones the template under parentGrid once per entry and sets the clone's labels from that
	/// entry. A null grid skips the whole list.
	/// </summary>
	private void fillUIParentGrid(List<HelpItemData> list, GameObject parentGrid)
	{
		if(parentGrid != null)
		{
			for(int i = 0; i < list.Count; i++)
			{
				// AddChild instantiates the template as a child of the grid.
				GameObject helpItemObj 				= NGUITools.AddChild(parentGrid,helpItemTemplate);
				UI_HelpItem_Template helpItemTemp 	= helpItemObj.GetComponent<UI_HelpItem_Template>();
				
				helpItemTemp.setValuesUI(list[i]);
			}
		}
	}

	/// <summary>
	/// Hides the template so that only its clones show in the tabs.
	/// </summary>
	private void hideTemplates()
	{
		NGUITools.SetActive(helpItemTemplate.gameObject,false);
	}

}
