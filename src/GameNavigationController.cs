/*
 * Shows one panel at a time: a stack of states, each indexing panels, where push hides the old top
 * and pop restores it.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameNavigationController : Singleton<GameNavigationController> {

	public enum GameState { MainMenu, SelectionScene, RateUs, FinalPhoto }

	// Set by the scene, in GameState order.
	public BasePanel[] panels;
	public Stack<GameState> states = new();

	public void PushPanel(GameState state){
		if(states.Count>0){
			panels[(int)states.Peek()].gameObject.SetActive(false);
		}
		states.Push(state);
		panels[(int)state].gameObject.SetActive(true);
	}

	public void PopMenu(){
		panels[(int)states.Pop()].gameObject.SetActive(false);
		panels[(int)states.Peek()].gameObject.SetActive(true);
	}

	public void PopMenuToState(GameState state){
		// A state not on the stack pops everything, and Peek then throws.
		while(states.Peek()!=state){
			PopMenu();
		}
	}
}
