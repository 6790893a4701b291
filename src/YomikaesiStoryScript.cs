/*
 * Plays one numbered story as a sequence of pages, revealing each page one character at a time by
 * hiding the rest with TextMeshPro alpha tags. A tap during typing shows the whole page, and a tap
 * on a finished page either loads the next page or ends the story. When the story ends, the view
 * offers Next, for the following story, and Close. Start reads ViewClearNo, so SetStoryData must
 * run before Start for the first page to come from the chosen story. Close restores the parent
 * object and destroys this view.
 */
using UnityEngine;
using TMPro;

public class YomikaesiStoryScript : MonoBehaviour
{
    public TextMeshProUGUI TextMesh;
    public GameObject TouchLabelObj;
    public GameObject SkipObj;
    public GameObject NextButtonObj;
    public GameObject CloseButtonObj;


    /// <summary>
    /// True once a page is fully shown; the next tap then advances or ends the story.
    /// </summary>
    private bool TouchOnFlg;
    private bool EndFlg;

    private int SetumeiNo;
    private int ViewClearNo;

    private GTextDataScript GTextDataSc;

	/// <summary>
	/// True while the current page is being revealed by Update.
	/// </summary>
	bool TypeEffectFlg;

	/// <summary>
	/// FinishMojiNum is the page length, TypeMojiCt counts revealed characters, and TypeMojiTimeCt
	/// is the time left until the next reveal.
	/// </summary>
	int FinishMojiNum;
	int TypeMojiCt;
	float TypeMojiTimeCt;

    /// <summary>
    /// Reused each reveal step: SB_b holds the shown prefix, SB_c the hidden rest, and SB_d the
    /// rest with alpha tags re-inserted.
    /// </summary>
    private System.Text.StringBuilder SB_b;
    private System.Text.StringBuilder SB_c;
    private System.Text.StringBuilder SB_d;
    private GameObject OyaObj;

    private int[] BossBGMNo;
    // Use this for initialization
    void Awake() {
        GTextDataSc = SingletonMonoBehaviour<GTextDataScript>.Instance;
        // Story numbers that get the boss BGM in StartStoryBGM.
        BossBGMNo = new int[] { 29, 30, 45, 55, 56, 59 };
     
	}

	// Use this for initialization
	void Start()
	{
        SB_b = new System.Text.StringBuilder();
        SB_c = new System.Text.StringBuilder();
        SB_d = new System.Text.StringBuilder();
        SetumeiNo = 0;
        EndFlg = false;
        TouchOnFlg = false;
        TypeEffectFlg = false;

		SetTutorialData();
        SingletonMonoBehaviour<GameManagerScript>.Instance.BackButtonAction = CloseButtonOn;
    }

	// Update is called once per frame
	void Update()
	{
        if (TypeEffectFlg)
		{
			TypeMojiTimeCt -= Time.deltaTime;
			if (TypeMojiTimeCt <= 0f)
			{
                string ResourceTextAll = GTextDataSc.GetStory_Text(ViewClearNo, SetumeiNo);
                
				// A '<' advances the count to its matching '>', so a tag is revealed whole: for
				// "a<b>c" at count 1 the loop stops at 3, the increment gives 4, and "a<b>" is
				// shown.
				if (ResourceTextAll[TypeMojiCt] == '<')
				{
					for (int i = TypeMojiCt + 1; i < FinishMojiNum; i++)
					{
						TypeMojiCt++;
						if (ResourceTextAll[i] == '>')
						{
							break;
						}
					}
				}



				TypeMojiCt++;
                SB_b.Length = 0;
                SB_b.Append(ResourceTextAll.Substring(0,TypeMojiCt));
                SB_c.Length = 0;
                SB_c.Append(ResourceTextAll.Substring(TypeMojiCt));

                // An empty remainder means the whole page is visible, so typing ends.
                if (SB_c.ToString() == string.Empty)
				{
					TextMesh.text = "<alpha=#FF>" + SB_b;
					TypeEffectEnd();
				}
				else
				{
                    SB_d.Length = 0;
                    for (int i = 0; i < SB_c.Length; i++)
					{
                        SB_d.Append(SB_c[i]);
                        // Re-applies zero alpha after every tag in the hidden part, so a tag there
                        // cannot make later hidden characters visible.
                        if (SB_c[i] == '>')
						{
                            SB_d.Append("<alpha=#00>");
                        }
					}
					// Hidden text stays in the string, so the layout of the visible text does not
					// shift as characters appear.
					TextMesh.text = "<alpha=#FF>" + SB_b + "<alpha=#00>" + SB_d;
					// Adding rather than resetting carries any overshoot of the frame time into
					// the next character.
					TypeMojiTimeCt += 0.05f;
				}

				
			}
		}
        
	}

    /// <summary>
    /// Called by the parent with the story number and the object to restore on Close.
    /// </summary>
    public void SetStoryData(int st_no,GameObject oya_obj)
    {
        ViewClearNo = st_no;
        OyaObj = oya_obj;
        SkipObj.SetActive(true);
        StartStoryBGM();
    }




    /// <summary>
    /// Restarts typing for page SetumeiNo from its first character; the first reveal happens 0.05
    /// seconds later.
    /// </summary>
    void SetTutorialData()
    {
        TextMesh.text = string.Empty;
        TouchLabelObj.SetActive(false);

        TypeEffectFlg = true;
		TypeMojiCt = 0;
		TypeMojiTimeCt = 0.05f;
        string ResourceTextAll = GTextDataSc.GetStory_Text(ViewClearNo, SetumeiNo);

		FinishMojiNum = ResourceTextAll.Length;
    }

    public void OnTap()
    {
        if (EndFlg) return;

        TachFunc();

    }
    /// <summary>
    /// A story ends at page index 99 or above, when the next page is empty, or for story 3 once
    /// page 11 or later is shown.
    /// </summary>
    void TachFunc()
    {
        if (TouchOnFlg)
        {
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK, false);
            bool tmp_flg = false;
            if (SetumeiNo < 99)
            {
                if (string.IsNullOrEmpty(GTextDataSc.GetStory_Text(ViewClearNo,SetumeiNo+ 1)))
                {
                        tmp_flg = true;
                }
                else
                {
                    //チュートリアル直後ならそこで終了する
                    if (ViewClearNo==3)
                    {
                        if (SetumeiNo >= 11)
                        {
                            tmp_flg = true;
                        }
                    }
                }

            }
            else
            {
                    tmp_flg = true;
            }



            if (tmp_flg)
            {
                TouchOnFlg = false;
                TouchLabelObj.SetActive(false);
                SkipObj.SetActive(false);

                // Next is offered only when the next story number is at most StageClearNo and
                // below 61; for example, StageClearNo 5 and story 4 gives 5 < 6. Close then moves
                // left to make room.
                if (ViewClearNo + 1< SingletonMonoBehaviour<PlayerDataManagerScript>.Instance.GameData.StageClearNo + 1 && ViewClearNo + 1 < 61)
                {
                    NextButtonObj.SetActive(true);
                    CloseButtonObj.SetActive(true);
                    Vector3 tmp_pos = CloseButtonObj.transform.localPosition;
                    tmp_pos.x = -150;
                    CloseButtonObj.transform.localPosition = tmp_pos;
                }
                else
                {
                    NextButtonObj.SetActive(false);
                    CloseButtonObj.SetActive(true);
                    Vector3 tmp_pos = CloseButtonObj.transform.localPosition;
                    tmp_pos.x = 0;
                    CloseButtonObj.transform.localPosition = tmp_pos;
                }

            }
            else
            {
                TouchOnFlg = false;
                SetumeiNo++;
                // Story 60 fades its music out at page 30 and fades the opening BGM in at page 32.
                if(ViewClearNo==60)
                {
                    if (SetumeiNo == 30)
                    {
                        SingletonMonoBehaviour<SoundManager>.Instance.BGMFadeOut(1f);
                    }
                    else if (SetumeiNo == 32)
                    {
                        SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM(EN_BGM_KIND.BGM_OPENING);
                        SingletonMonoBehaviour<SoundManager>.Instance.BGMFadeIn(3f);
                    }
                }
                SetTutorialData();
            }

        }
        else if (TypeEffectFlg)//一文字ずつ表示中
        {

            // The first tap during typing shows the full page and waits for another tap.
            SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK, false);
            TouchOnFlg = true;
            TextMesh.text = GTextDataSc.GetStory_Text(ViewClearNo, SetumeiNo);
            TypeEffectFlg = false;
            TouchLabelObj.SetActive(true);
        }

    }

    public void TypeEffectEnd()
    {
        if (EndFlg) return;

        TouchOnFlg = true;
        TouchLabelObj.SetActive(true);
        TypeEffectFlg = false;

    }
    /// <summary>
    /// Shows the current page in full, then jumps to the story's ending page, and TachFunc closes
    /// the story from there: story 3 goes to page 11, any other story to its last non-empty page,
    /// with SetumeiNo set to 99.
    /// </summary>
    public void SkipButtonOn()
    {
        if (TypeEffectFlg)
        {
            TouchOnFlg = true;
            TextMesh.text = GTextDataSc.GetStory_Text(ViewClearNo, SetumeiNo);
            TypeEffectFlg = false;
            TouchLabelObj.SetActive(true);
        }
        if (ViewClearNo == 3)
        {
            SetumeiNo = 11;
            TextMesh.text = GTextDataSc.GetStory_Text(ViewClearNo, 11);
        }
        else
        {
            string SkipStr= GTextDataSc.GetStory_Text(ViewClearNo, SetumeiNo);
            string SkipStrb;
            // The scan stops at the first empty page; if the current page is empty, the text shown
            // is empty.
            for(int i=SetumeiNo; i < 100; i++)
            {
                SkipStrb = GTextDataSc.GetStory_Text(ViewClearNo, i);
                if (string.IsNullOrEmpty(SkipStrb))
                {
                    break;
                }
                else
                {
                    SkipStr = SkipStrb;
                }
            }
            TextMesh.text = SkipStr;
            SetumeiNo = 99;
        }
        TachFunc();
        SkipObj.SetActive(false);
    }

    /// <summary>
    /// Resets all page state and starts typing the first page of the next story.
    /// </summary>
    public void NextButtonOn()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK, false);

        ViewClearNo++;
        StartStoryBGM();
        EndFlg = false;
        TouchOnFlg = false;
        TypeEffectFlg = false;
        SetumeiNo = 0;
        SetTutorialData();

        NextButtonObj.SetActive(false);
        CloseButtonObj.SetActive(false);
        SkipObj.SetActive(true);

    }

    public void CloseButtonOn()
    {
        SingletonMonoBehaviour<SoundManager>.Instance.PlaySE(EN_SE_SYSTEM.SE_PIKO_OK, false);

        SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM(EN_BGM_KIND.BGM_OPENING);
        SingletonMonoBehaviour<SoundManager>.Instance.BGMVolumeChange(0.5f);      // 開く前の大きさに戻す
        // Gives the back button back to the story list, then shows the list again and removes this
        // view.
        OyaObj.GetComponent<StorySelectScript>().SetBackButtonAction();
        OyaObj.SetActive(true); 
        Destroy(gameObject);
    }


    /// <summary>
    /// Story 57 plays the opening BGM quietly, story 60 and the listed numbers play the boss BGM at
    /// 0.25 volume, and all others play the story BGM with the volume unchanged.
    /// </summary>
    void StartStoryBGM()
    {
        if (ViewClearNo == 57)
        {
            SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM(EN_BGM_KIND.BGM_OPENING);
            SingletonMonoBehaviour<SoundManager>.Instance.BGMVolumeChange(0.25f);      //開くと大きくなるので少し小さくする
        }
        else if (ViewClearNo == 60)
        {
            SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM(EN_BGM_KIND.BGM_BOSS);
            SingletonMonoBehaviour<SoundManager>.Instance.BGMVolumeChange(0.25f);      //開くと大きくなるので少し小さくする
        }
        else
        {
            for (int i=0;i< BossBGMNo.Length; i++)
            {
                if (ViewClearNo == BossBGMNo[i])
                {
                    SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM(EN_BGM_KIND.BGM_BOSS);
                    SingletonMonoBehaviour<SoundManager>.Instance.BGMVolumeChange(0.25f);      //開くと大きくなるので少し小さくする
                    return;
                }
            }
            SingletonMonoBehaviour<SoundManager>.Instance.PlayBGM(EN_BGM_KIND.BGM_STORY);
        }
    }

}
