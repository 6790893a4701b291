/*
 * Serves story text from six static two-dimensional string tables through one lookup that chooses
 * a table by blocks of ten on the first index. One instance persists across scene loads, and
 * duplicates remove themselves.
 */
using UnityEngine;

public partial class GTextDataScript : SingletonMonoBehaviour<GTextDataScript>{
	private static string[,] Story_Text;
	private static string[,] Story_Text2;
	private static string[,] Story_Text3;
	private static string[,] Story_Text4;
	private static string[,] Story_Text5;
	private static string[,] Story_Text6;

	[HideInInspector] public string[] StoryTitle;
	[HideInInspector] public int[] TutoStoryStageNo;
	[HideInInspector] public int[,] TutoStoryNo;
	[HideInInspector] public string[] TutoSetumeiString;
	[HideInInspector] public string[] TutoSpriteName;

	void Awake(){
		// A later copy destroys its whole game object and returns before DontDestroyOnLoad runs.
		if(this != Instance){
			Destroy(this.gameObject);
			return;
		}	
		DontDestroyOnLoad(this);
	}

	private string Get1(int vno,int no){
		return Story_Text[vno, no];
	}
	private string Get2(int vno,int no){
		return Story_Text2[vno, no];
	}
	private string Get3(int vno,int no){
		return Story_Text3[vno, no];
	}
	private string Get4(int vno,int no){
		return Story_Text4[vno, no];
	}
	private string Get5(int vno,int no){
		return Story_Text5[vno, no];
	}
	private string Get6(int vno,int no){
		return Story_Text6[vno, no];
	}

	//For story
	public string GetStory_Text( int vno , int no){
		// For example, vno 23 with no 4 reads Story_Text3[3,4], and vno 57 reads
		// Story_Text6[7,no].
		if ( vno < 10) {
			return (Get1(vno,no));
		} else if (vno < 20) {
			return (Get2(vno-10,no));
		} else if (vno < 30) {
			return (Get3(vno-20,no));
		} else if (vno < 40) {
			return (Get4(vno-30,no));
		} else if (vno < 50) {
			return (Get5(vno-40,no));
		} else {
			// Any vno of 50 or more lands here, so the row index is not capped.
			return (Get6(vno-50,no));
		}
	}

}
