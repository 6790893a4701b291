/**
	@file	Script_SpriteStudio_ControlPrefab.cs
	@brief	プレハブ制御スクリプトクラス 実装
*/


using	UnityEngine;


using static	Library_SpriteStudio.Miscellaneousness;



/**
	@brief	プレハブ制御スクリプトクラス
*/
[System.Serializable]
[ExecuteInEditMode]
public class	Script_SpriteStudio_ControlPrefab: MonoBehaviour
{
	// メンバ変数 実体

	/** 描画管理インスタンス */
	public	Script_SpriteStudio_ManagerDraw		InstanceManagerDraw;
	/** アニメデータ */
	public	UnityEngine.Object	PrefabUnderControl;



    // メンバ関数 実装

	private void Start()
	{
		// Nothing is spawned when no prefab is assigned.
		if(null != PrefabUnderControl)
		{
			// The cast throws if the assigned asset is not a GameObject.
			GameObject	ObjectPrefab = Asset.PrefabInstantiateChild(gameObject, (GameObject)PrefabUnderControl);
			if(null != ObjectPrefab)
			{
				Script_SpriteStudio_Root	Root = ObjectPrefab.GetComponent<Script_SpriteStudio_Root>();
				if(null != Root)
				{
					// Points the spawned root back at this controller, and gives it this object's
					// draw manager only when the prefab has none set.
					Root.InstanceGameObjectControl = gameObject;
					if(null == Root.InstanceManagerDraw)
					{
						Root.InstanceManagerDraw = InstanceManagerDraw;
					}
				}
			}
		}
	}
}
