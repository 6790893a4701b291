using UnityEngine;


public static partial class Library_SpriteStudio
{
	/// <summary>
	/// The meaning of the bool returned by these callbacks is decided by whoever invokes them.
	/// </summary>
	public delegate bool FunctionCallBackPlayEnd(Script_SpriteStudio_Root InstanceRoot, GameObject ObjectControl);
	public delegate bool FunctionCallBackPlayEndEffect(Script_SpriteStudio_RootEffect InstanceRoot);
	public delegate void FunctionCallBackUserData(Script_SpriteStudio_Root InstanceRoot, string PartsName, int PartsID, int AnimationNo, int FrameNoDecode, int FrameNoKeyData, Data.AttributeUserData Data, bool FlagWayBack);

	/*========================================
	列挙体
	========================================*/
	public enum KindCollision		// 衝突判定形状
	{
		NON = 0x00,			// 判定無し
		SQUARE,			// 四角
		AABB,           // 軸別に回転していない矩形
		CIRCLE,         // 円（サイズが一致しない場合、小さい方に範囲を合わせる）
		CIRCLE_SCALEMINIMUM,    // 円（小さい方に範囲を合わせる）
		CIRCLE_SCALEMAXIMUM,    // 円（大きい方に範囲を合わせる）
	} ;

	public enum KindColorBound		// 頂点カラー種類
	{
		NON = 0x00,			// カラー情報無し
		OVERALL,		// 頂点カラーでエッジも含めた全体にカラーがかかる
		VERTEX,			// 各頂点単位で指定できる
	} ;

	public enum KindColorLabel		// カラーラベル
	{
		NON = 0x00,
		RED,
		ORANGE,
		YELLOW,
		GREEN,
		BLUE,
		VIOLET,
		GRAY,
	};

	// パーツ頂点カラー合成方法
	public enum KindColorOperation
	{
		NON = 0x00,
		MIX,
		ADD,
		SUB,
		MUL,

		/// <summary>
		/// TERMINATOR is 5, the count of operations including NON, and is not itself an operation.
		/// </summary>
		TERMINATOR,
	};

	// エフェクトパーツ描画方法
	public enum KindColorOperationEffect
	{
		NON = 0x00,				// 描画無し
		MIX,					// 線形合成
		ADD,					// 加算合成
		ADD2,					// 加算合成 抑制タイプ
 
		/// <summary>
		/// TERMINATOR_KIND aliases ADD2 so it names the last selectable kind. TERMINATOR is one
		/// past it (4). A kind added after ADD2 needs TERMINATOR_KIND moved to it.
		/// </summary>
		TERMINATOR_KIND = ADD2,		// 指定可能な種類の終端
		TERMINATOR = TERMINATOR_KIND + 1,       // 判別用終端値
	};

	public enum KindFilterTexture
	{
		NEAREST = 0x00,			// ニアレストネイバー（近傍サンプリング）
		LINEAR,					// リニア（線形サンプリング）
	} ;

	public enum KindFormat		// マップのフォーマット
	{
		PLAIN = 0x00,	// 複製形式
		FIX,			// 固定形式（テクスチャ配置番号、下位)
	} ;

	// アニメーション補完タイプ
	public enum KindInterpolation
	{
		NON = 0x00,		// 補間無し
		LINEAR,			// 線形補間
		HERMITE,		// エルミート補間
		BEZIER,			// ベジェ補間
		ACCELERATE,		// 加速線形補間
		DECELERATE,		// 減速線形補間
	};

	// アニメーション制御ラベルの予約
	public enum KindLabelAnimationReserved
	{
		START = 0x00,
		END,

		TERMINATOR,
		/// <summary>
		/// START and END take 0 and 1, and TERMINATOR is 2.
		/// </summary>
		INDEX_RESERVED = 0x10000000
	}

	public enum KindPack
	{
		STANDARD_UNCOMPRESSED = 0x00,			// 標準形式非圧縮
		STANDARD_CPE,                           // 標準形式圧縮（CPE）
		FLYWEIGHT,								// ライトウェイト形式

		TERMINATOR
	}

	public enum KindParts			// パーツ種類
	{
		ROOT = 0x00,	// アニメルートパーツ
		NULL,			// NULLパーツ
		NORMAL_TRIANGLE2, // 通常パーツ（２ポリゴン）
		NORMAL_TRIANGLE4, // 通常パーツ（４ポリゴン）
		INSTANCE,		// インスタンスパーツ
		EFFECT,			// エフェクトパーツ

		TERMINATOR,
		/// <summary>
		/// NORMAL shares the value 6 with TERMINATOR, so a switch cannot list both as cases.
		/// </summary>
		NORMAL = TERMINATOR,		// ポリゴンタイプを問わない、パーツ操作での判定値
	} ;

	// エフェクトパーツ
	public enum KindPartsEffect
	{
		/// <summary>
		/// NON is -1, so ROOT stays at 0 and TERMINATOR equals the three real kinds (3).
		/// </summary>
		NON = -1,
		ROOT = 0x00,		// エフェクトルートパーツ
		EMITTER,			// エミッタ
		PARTICLE,			// パーティクル

        TERMINATOR,
	} ;

	// 頂点番号
	public enum KindVertexNo
	{
		LU = 0x00,		// 左上
		RU,				// 右上
		RD,				// 右下
		LD,				// 左下
		C,				// 中央
		/// <summary>
		/// TERMINATOR4 (5) counts the centre C. TERMINATOR2 (4) stops before C, so two-polygon
		/// parts use only the four corners.
		/// </summary>
		TERMINATOR4 = 5,	// ４頂点パーツの終端
		TERMINATOR2 = 4,	// ２ポリゴンパーツの終端
	}

	public enum KindWrapTexture
	{
		CLAMP = 0x00,			// クランプ
		REPEAT,					// リピート
		MIRROR,					// ミラー
	} ;
}
