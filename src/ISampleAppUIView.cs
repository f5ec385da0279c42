/*
 * Contract for UI views that load, unload and update from a bool.
 */
using UnityEngine;

public interface ISampleAppUIView
{   
	void LoadView();
	void UnLoadView();
	void UpdateUI( bool tf );
}  
