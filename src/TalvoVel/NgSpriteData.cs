/*
 * Value type describing one sprite quad: a name, draw size, collision size, position, and a UV and
 * a vertex color for each of its four corners.
 */
using UnityEngine;

namespace TalvoVel
{
    public struct NgSpriteData
    {
        // 変数
        private string mName;
        private float mWidth;
        private float mHeight;
        private float mColliWidth;
        private float mColliHeight;
        private Vector2 mPosition;
        private Vector2 mUVLeftTop;
        private Vector2 mUVRightTop;
        private Vector2 mUVRightBottom;
        private Vector2 mUVLeftBottom;
        private Color32 mColorLeftTop;
        private Color32 mColorRightTop;
        private Color32 mColorRightBottom;
        private Color32 mColorLeftBottom;

        // コンストラクタ
        public NgSpriteData(string name, float width, float height, Vector2 pos)
        {
            // 必須情報の保存
            mName = name;
            mWidth = width;
            mHeight = height;
            // Collision size starts equal to the draw size; set ColliWidth and ColliHeight
            // afterwards to make them differ.
            mColliWidth = width;
            mColliHeight = height;
            mPosition = pos;

            // 以下自動設置

            // UVの初期設定
            mUVLeftTop.x = 0;
            mUVLeftTop.y = 1;
            mUVRightTop.x = 1;
            mUVRightTop.y = 1;
            mUVRightBottom.x = 1;
            mUVRightBottom.y = 0;
            mUVLeftBottom.x = 0;
            mUVLeftBottom.y = 0;

            // カラーの初期設定値
            mColorLeftTop = new Color32(255, 255, 255, 255);
            mColorRightTop = new Color32(255, 255, 255, 255);
            mColorRightBottom = new Color32(255, 255, 255, 255);
            mColorLeftBottom = new Color32(255, 255, 255, 255);
        }

        // コンストラクタ
        public NgSpriteData(string name, float width, float height,
            Vector2 pos,
            Vector2 uvLeftTop, Vector2 uvRightTop, Vector2 uvRightBottom, Vector2 uvLeftBottom,
            Color32 colorLeftTop, Color32 colorRightTop, Color32 colorRightBottom, Color32 colorLeftBottom,
            float colliWidth, float colliHeight)
        {
            // 必須情報の保存
            mName = name;
            mWidth = width;
            mHeight = height;
            // Collision size is taken separately here, so a hit area can be smaller or larger than
            // what is drawn, for example width 64 with colliWidth 48.
            mColliWidth = colliWidth;
            mColliHeight = colliHeight;
            mPosition = pos;

            // UVを個別に設定する
            mUVLeftTop = uvLeftTop;
            mUVRightTop = uvRightTop;
            mUVRightBottom = uvRightBottom;
            mUVLeftBottom = uvLeftBottom;

            // カラーを個別に設定する
            mColorLeftTop = colorLeftTop;
            mColorRightTop = colorRightTop;
            mColorRightBottom = colorRightBottom;
            mColorLeftBottom = colorLeftBottom;
        }

        // コンストラクタ(コリジョンサイズ = 描画サイズ)
        public NgSpriteData(string name, float width, float height,
            Vector2 pos,
            Vector2 uvLeftTop, Vector2 uvRightTop, Vector2 uvRightBottom, Vector2 uvLeftBottom,
            Color32 colorLeftTop, Color32 colorRightTop, Color32 colorRightBottom, Color32 colorLeftBottom)
            : this(name, width, height, pos, uvLeftTop, uvRightTop, uvRightBottom, uvLeftBottom,
                colorLeftTop, colorRightTop, colorRightBottom, colorLeftBottom, width, height)
        {
        }

        // プロパティ
        public string Name { get { return mName; } }
        public float Width { get { return mWidth; } set { mWidth = value;} }
        public float Height { get { return mHeight; } set { mHeight = value; } }
        public float ColliWidth { get { return mColliWidth; } set { mColliWidth = value; } }
        public float ColliHeight { get { return mColliHeight; } set { mColliHeight = value; } }
        /// <summary>
        /// Vector2 and Color32 properties return copies, so assign a whole value, as in Position =
        /// new Vector2(x, y); assigning Position.x directly does not compile. NgSpriteData is a
        /// struct too, so setters change only the copy they are called on.
        /// </summary>
        public Vector2 Position { get { return mPosition; } set { mPosition = value; } }
        public Vector2 UVLeftTop { get { return mUVLeftTop; } set { mUVLeftTop = value; } }
        public Vector2 UVRightTop { get { return mUVRightTop; } set { mUVRightTop = value; } }
        public Vector2 UVRightBottom { get { return mUVRightBottom; } set { mUVRightBottom = value; } }
        public Vector2 UVLeftBottom { get { return mUVLeftBottom; } set { mUVLeftBottom = value; } }
        public Color32 ColorLeftTop { get { return mColorLeftTop; } set { mColorLeftTop = value; } }
        public Color32 ColorRightTop { get { return mColorRightTop; } set { mColorRightTop = value; } }
        public Color32 ColorRightBottom { get { return mColorRightBottom; } set { mColorRightBottom = value; } }
        public Color32 ColorLeftBottom { get { return mColorLeftBottom; } set { mColorLeftBottom = value; } }
    }
}
