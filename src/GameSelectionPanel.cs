/*
 * Lets the player choose the hair or makeup salon. Either choice emits particles and disables
 * every selection collider, so a second pick cannot register. The matching selection scene is
 * pushed 1.5 seconds later.
 */
using UnityEngine;

public class GameSelectionPanel : BasePanel 
{
	public GameObject[] selectionButtons;

	void OnEnable(){
		GoogleAnalytics.LogScreenView ("Game Selection Screen");
	}
	
	// Update is called once per frame
	void Update () 
	{

	}
	
	public void HairSalon()
	{
		EmitShineParticles.Instance.EmitTheParticles ();
		foreach (GameObject g in selectionButtons) 
		{
			g.GetComponent<BoxCollider> ().enabled = false;
		}
		Invoke ("DelayedHairSalon",1.5f);
	}
	
	public void MakeupSalon()
	{
		EmitShineParticles.Instance.EmitTheParticles ();

		foreach (GameObject g in selectionButtons) 
		{
			g.GetComponent<BoxCollider> ().enabled = false;
		}
		
		Invoke ("DelayedMakeupSalon",1.5f);
	}
	
	void DelayedHairSalon()
	{
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.SelectionScene);
	}
	
	void DelayedMakeupSalon()
	{
		GameNavigationController.Instance.PushPanel (GameNavigationController.GameState.SelectionScene2);
	}
}
