/*
 * Shows or hides two inspector-assigned panels by toggling their active state, one panel and one
 * state per public method.
 */
using UnityEngine;

public class Loc02HiddenPanelsManager : MonoBehaviour {

	public GameObject Cellar;

	public GameObject Cupboard;



	public void ShowCellar()
	{
		Cellar.SetActive(true);

	}

	public void HideCellar()
	{
		Cellar.SetActive(false);
		
	}

	public void ShowCupboard()
	{
		Cupboard.SetActive(true);

	}
	
	public void HideCupboard()
	{
		Cupboard.SetActive(false);
		
	}


}
