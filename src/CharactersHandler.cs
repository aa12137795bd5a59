/*
 * Gathers the Charactermove components of its direct children at start, then makes those whose
 * Level equals the shared static CheckCharacterLevel walk.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharactersHandler : MonoBehaviour {

	public static CharactersHandler Obj;
	public List<Charactermove> _Allchars;
	public static int CheckCharacterLevel;
	// Use this for initialization
	void Start () {
		
		Obj = this;
		// Drops any list entries set beforehand, so only children found here remain.
		_Allchars.Clear();
		foreach(Transform _chars in transform){
			if(_chars.GetComponent<Charactermove>()){
				_Allchars.Add(_chars.GetComponent<Charactermove>());
			}
		}
	}

	public void MoveCharactersIntoBhogie(){
		for(int i = 0 ; i < _Allchars.Count ; i++){
			if(_Allchars[i].Level == CheckCharacterLevel){
				_Allchars[i].Walknow();
			}
		}
	}
}
