using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the stack of game states and shows their panels. Showing a state makes a fresh copy of its panel prefab
/// and hiding it destroys the copy, so every screen starts anew; a popup opens over the panel below it, which
/// stays.
/// </summary>
public class GameNavigationController : Singleton<GameNavigationController>
{
	public enum GameState
	{
		MainMenu,
		GameSelection,
		SelectionScene,
		SelectionScene2,
		SpaScene,
		WashingScene,
		WatchVideoPopUp,
		PrivacyPolicy,
		Store,
		DailyBonusPopup,
		RateusPopup,
		GDPRConsentPopup,
		CongratulationPopUp,
		CongratzPopup,
		GDPRConsentWithdrawal
	}

	public BasePanel[] panelPrefabs;

	List<GameState> states = new List<GameState>();
	List<BasePanel> panels = new List<BasePanel>();

	void Start()
	{
		PushPanel(GameState.GDPRConsentPopup);
	}

	public void PushPanel(GameState state)
	{
		states.Add(state);
		panels.Add(null);
		ShowPanels();
	}

	public void PopMenu()
	{
		Close(states.Count - 1);
		ShowPanels();
	}

	public void PopMenuToState(GameState state)
	{
		while (states.Count > 0 && states[states.Count - 1] != state)
		{
			Close(states.Count - 1);
		}
		ShowPanels();
	}

	/// <summary>
	/// The top state's panel shows, and below a popup the panel under it; every other panel is destroyed.
	/// </summary>
	void ShowPanels()
	{
		bool visible = true;
		for (int i = states.Count - 1; i >= 0; i--)
		{
			BasePanel prefab = GetPrefab(states[i]);
			if (visible && panels[i] == null)
			{
				panels[i] = Instantiate(prefab);
				panels[i].transform.parent = transform;
			}
			else if (!visible && panels[i] != null)
			{
				Destroy(panels[i].gameObject);
				panels[i] = null;
			}
			visible = visible && prefab.isPopup;
		}
	}

	void Close(int index)
	{
		if (panels[index] != null)
		{
			Destroy(panels[index].gameObject);
		}
		states.RemoveAt(index);
		panels.RemoveAt(index);
	}

	BasePanel GetPrefab(GameState state)
	{
		foreach (BasePanel prefab in panelPrefabs)
		{
			if (prefab.state == state)
			{
				return prefab;
			}
		}
		return null;
	}
}
