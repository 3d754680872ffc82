/*
 * Keeps two ordered lists of parameterless callbacks and runs each list when asked, one for Update
 * and one for LateUpdate. Callbacks run in the order they were added. A single instance is made by
 * Create, together with a named GameObject, optionally parented. Delete destroys that GameObject
 * and clears the instance. Entry and Release add or remove callbacks, and both ignore null
 * callbacks.
 */
using System.Collections.Generic;
using UnityEngine;

namespace TalvoVel
{

	public sealed class NgSpriteManage
	{
		private static readonly string			sName = "NgSpriteManage";

		private GameObject						mGameObject;
		private LinkedList<DelegateUpdateSprite>mUpdateList;
		private LinkedList<DelegateLateUpdateSprite>mLateUpdateList;
		private static NgSpriteManage			sInstance;

		/// <summary>
		/// コンストラクタ.
		/// </summary>
		/// <param name="parent">親オブジェクト.</param>
		private NgSpriteManage(GameObject parent)
		{
			mUpdateList = new LinkedList<DelegateUpdateSprite>();
			mLateUpdateList = new LinkedList<DelegateLateUpdateSprite>();
			// The GameObject is named from sName; when parent is null it is left at the scene
			// root.
			mGameObject = new GameObject(sName);
			if (mGameObject != null && parent != null)
			{
				mGameObject.transform.parent = parent.transform;
			}
		}

		public static NgSpriteManage Instance { get { return sInstance; } }

		public static string Name { get { return sName; } }

		/// <summary>
		/// Returns null both before Create and after Delete.
		/// </summary>
		public static GameObject GameObj { get { return sInstance == null ? null : sInstance.mGameObject; } }

		/// <summary>
		/// 生成.
		/// </summary>
		/// <param name="parent">親オブジェクト.</param>
		/// <returns>成功したかどうか？.</returns>
		public static bool Create(GameObject parent)
		{
			if (sInstance == null)
			{
				sInstance = new NgSpriteManage(parent);
			}

			return sInstance != null;
		}

		/// <summary>
		/// 削除.
		/// </summary>
		public static void Delete()
		{
			if (sInstance != null)
			{
				// Unity destroys the GameObject at the end of the current frame, not immediately.
				GameObject.Destroy(sInstance.mGameObject);
			}

			sInstance = null;
		}

		/// <summary>
		/// 登録.
		/// </summary>
		/// <param name="updater">Updater.</param>
		public void EntryUpdate(DelegateUpdateSprite updater)
		{
			if (mUpdateList == null || updater == null)
			{
				//処理なし.
				return;
			}
			//リストに追加.
			mUpdateList.AddLast(updater);
		}

		/// <summary>
		/// リリース.
		/// </summary>
		/// <param name="updater">Updater.</param>
		public void ReleaseUpdate(DelegateUpdateSprite updater)
		{
			if (mUpdateList == null || updater == null)
			{
				//処理なし.
				return;
			}
			//リストから削除.
			mUpdateList.Remove(updater);
		}

		/// <summary>
		/// 登録.
		/// </summary>
		/// <param name="updater">Updater.</param>
		public void EntryLateUpdate(DelegateLateUpdateSprite updater)
		{
			if (mLateUpdateList == null || updater == null)
			{
				//処理なし.
				return;
			}
			//リストに追加.
			mLateUpdateList.AddLast(updater);
		}

		/// <summary>
		/// リリース.
		/// </summary>
		/// <param name="updater">Updater.</param>
		public void ReleaseLateUpdate(DelegateLateUpdateSprite updater)
		{
			if (mLateUpdateList == null || updater == null)
			{
				//処理なし.
				return;
			}
			//リストから削除.
			mLateUpdateList.Remove(updater);
		}

		/// <summary>
		/// 更新.
		/// </summary>
		public void Update()
		{
			// The list is enumerated directly, so an updater must not call EntryUpdate or
			// ReleaseUpdate while this runs; the LinkedList enumerator throws
			// InvalidOperationException if the list changes during the walk.
			foreach (DelegateUpdateSprite updater in mUpdateList)
			{
				updater();
			}
		}

		/// <summary>
		/// 更新.
		/// </summary>
		public void LateUpdate()
		{
			foreach (DelegateLateUpdateSprite updater in mLateUpdateList)
			{
				updater();
			}
		}

		public delegate void DelegateUpdateSprite();
		public delegate void DelegateLateUpdateSprite();
	}
}
