/*
 * Drives the equipment menu, one page at a time: item slots, weapon list, protector list or a
 * status summary. Each frame, Update first hides every sprite this class owns, then the page
 * chosen by Type turns back on only the sprites it needs and registers its buttons with the shared
 * MenuUIButtonSelect. Selections read back from that selector change the equipment stored in
 * GameData, and the page then redraws from it. The constructor builds all the sprites from texture
 * atlases, and Destroy releases them. The weapon and protector pages share the number sprites held
 * in mEquipWP and the single up/down arrow.
 */
using UnityEngine;

using TalvoVel;

public class MenuEquipUI
{
	/// <summary>
	/// Chooses which page Update draws. Changing it needs no other call, because every frame starts
	/// by hiding all sprites.
	/// </summary>
	public	E_MENU_EQUIP_TYPE	Type{
		get{ return mType;		}
		set{ mType	=	value;	}
	}
	/// <summary>
	/// The item most recently moved from the inventory into a slot. The item list shows the
	/// matching row in the SELECT state.
	/// </summary>
	public	Item				EquipItemTmp	{get{ return mEquipItemTmp;		}			}
	
	/// <summary>
	/// Releases every sprite and helper. The null checks let it run safely even if the constructor
	/// could not find its atlases. mEquipWP is always created by its field initializer, so it is
	/// destroyed without a check.
	/// </summary>
	public	void		Destroy()
	{
		if( mSPHP != null )
		{
			mSPHP.Destroy();
			mSPHP	=	null;
		}
		
		// Also resets mPetID to -1, so a later status page would rebuild the pet sprite from
		// scratch.
		DeletePet();
		
		if( mSPPlayer != null )
		{
			mSPPlayer.Destroy();
			mSPPlayer	=	null;
		}
		
		if( mScrollBarItem != null )
		{
			mScrollBarItem.Destroy();
			mScrollBarItem	=	null;
		}
		
		if( mScrollBarProtector != null )
		{
			mScrollBarProtector.Destroy();
			mScrollBarProtector	=	null;
		}
		
		if( mScrollBarWeapon != null )
		{
			mScrollBarWeapon.Destroy();
			mScrollBarWeapon	=	null;
		}
		
		if( mSPMagic != null )
		{
			mSPMagic.Destroy();
			mSPMagic	=	null;
		}
		
		if( mSPBattleUI != null )
		{
			mSPBattleUI.Destroy();
			mSPBattleUI	=	null;
		}
		
		mEquipWP.Destroy();
		
		if( mArrowUD != null )
		{
			mArrowUD.Destroy();
			mArrowUD = null;
		}
		
		if( mSPDesc != null )
		{
			mSPDesc.Destroy();
			mSPDesc	=	null;
		}
		
		if( mSPWeapon != null )
		{
			mSPWeapon.Destroy();
			mSPWeapon	=	null;
		}
		
		if( mSPProtector != null )
		{
			mSPProtector.Destroy();
			mSPProtector	=	null;
		}
		
		if( mSPItem1 != null )
		{
			mSPItem1.Destroy();
			mSPItem1	=	null;
		}
		
		if( mSPItem2 != null )
		{
			mSPItem2.Destroy();
			mSPItem2 = null;
		}
		
		if( mSPItem3 != null )
		{
			mSPItem3.Destroy();
			mSPItem3	=	null;
		}
		
		if( mSPWeaponList != null )
		{
			mSPWeaponList.Destroy();
			mSPWeaponList	=	null;
		}
		
		if( mSPProtectorList != null )
		{
			mSPProtectorList.Destroy();
			mSPProtectorList	=	null;
		}
		
		if( mSPItemList != null )
		{
			mSPItemList.Destroy();
			mSPItemList	=	null;
		}
		
		
		
	}
	
	
	/// <summary>
	/// Reports whether any of the first 100 flag pairs for the given category has its "got" flag
	/// set but its "read" flag clear. ID n uses the flags at GET_00+n and READ_00+n. For example,
	/// weapon ID 7 with its get flag set and its read flag clear returns true. STATUS and any other
	/// value fall through to false.
	/// </summary>
	public static	bool	IsNewEquip( E_MENU_EQUIP_TYPE equipType )
	{
		switch( equipType )
		{
			case	E_MENU_EQUIP_TYPE.ITEM		:
			{
				int		flagGetIdx	=	GameFlag.NEW_ITEM_GET_00;
				int		flagReadIdx	=	GameFlag.NEW_ITEM_READ_00;
				for( int i = 0;i < 100;i++ )
				{
					if( NgFlag.IsSet( flagGetIdx+i ) && !NgFlag.IsSet( flagReadIdx+i ) )
					{
						return	true;
					}
				}
			}
			break;
			
			case	E_MENU_EQUIP_TYPE.WEAPON	:
			{
				int		flagGetIdx	=	GameFlag.NEW_WEAPON_GET_00;
				int		flagReadIdx	=	GameFlag.NEW_WEAPON_READ_00;
				for( int i = 0;i < 100;i++ )
				{
					if( NgFlag.IsSet( flagGetIdx+i ) && !NgFlag.IsSet( flagReadIdx+i ) )
					{
						return	true;
					}
				}
			}
			break;
			
			case	E_MENU_EQUIP_TYPE.PROTECTOR	:
			{
				
				int		flagGetIdx	=	GameFlag.NEW_PROTECTOR_GET_00;
				int		flagReadIdx	=	GameFlag.NEW_PROTECTOR_READ_00;
				for( int i = 0;i < 100;i++ )
				{
					if( NgFlag.IsSet( flagGetIdx+i ) && !NgFlag.IsSet( flagReadIdx+i ) )
					{
						return	true;
					}
				}
			}
			break;
		}
		
		return	false;
	}
	
	
	
	/// <summary>
	/// Hiding everything first means each page only has to turn on what it shows. Sprites from the
	/// previous page stay hidden without extra bookkeeping. A type not listed in the switch draws
	/// nothing.
	/// </summary>
	public	void	Update()
	{
		ClearFontBounds();
		
		switch( mType )
		{
			case	E_MENU_EQUIP_TYPE.ITEM		:	UpdateItem();		break;
			case	E_MENU_EQUIP_TYPE.WEAPON	:	UpdateWeapon();		break;
			case	E_MENU_EQUIP_TYPE.PROTECTOR	:	UpdateProtector();	break;
			case	E_MENU_EQUIP_TYPE.STATUS	:	UpdateStatus();		break;
			
		}
		
		
	}
	
	
	/// <summary>
	/// Handles the three quick-item slots. B selections are the three slot buttons, registered in
	/// slot order below, so choosing one unequips that slot. A selections are inventory rows, and
	/// choosing one fills the first empty slot. Button entries made this frame are what
	/// GetSelectIndex reports later.
	/// </summary>
	void	UpdateItem()
	{
		// Without the selector or the icon layer the page cannot show anything, so it exits before
		// changing any equipment.
		MenuUIButtonSelect		uis		=	MenuUIButtonSelect.Instance;
		if( uis == null ) { return; }
		MenuUIIcon				uii		=	MenuUIIcon.Instance;
		if( uii == null ) { return; }
		
		
		
		// These are read before any change below. The slot names drawn later in this frame
		// therefore show the state from before this frame's selection.
		Item					item1	=	GameData.Instance.EquipItem1;
		Item					item2	=	GameData.Instance.EquipItem2;
		Item					item3	=	GameData.Instance.EquipItem3;
		
		int		butSelB		=	uis.GetSelectIndex( E_MENU_SEL_TYPE.B );
		// Unequipping puts an empty Item in the slot and hands the old item back to the inventory
		// through SetItem. A negative index means no slot button was chosen.
		if( butSelB >= 0 )
		{
			Item	emptyItem	=	new Item();
			switch( butSelB )
			{
				case	0	:
				{
					GameData.Instance.EquipItem1	=	emptyItem;
					GameData.Instance.SetItem( item1 );
				}
				break;
				
				case	1	:
				{
					GameData.Instance.EquipItem2	=	emptyItem;
					GameData.Instance.SetItem( item2 );
				}
				break;
				
				case	2	:
				{
					GameData.Instance.EquipItem3	=	emptyItem;
					GameData.Instance.SetItem( item3 );
				}
				break;
			}
		}
		
		
		
		
		// Finds the first empty slot in the order 1, 2, 3. For example, slot 1 filled and slot 2
		// empty gives emptyIdx 1. With all three filled it stays -1 and inventory choices are
		// ignored.
		int		emptyIdx	=	-1;
		Item	item		=	GameData.Instance.EquipItem1;
		if( item.IsNone )
		{
			emptyIdx	=	0;
		}
		else
		{
			item		=	GameData.Instance.EquipItem2;
			if( item.IsNone )
			{
				emptyIdx	=	1;
			}
			else
			{
				item		=	GameData.Instance.EquipItem3;
				if( item.IsNone )
				{
					emptyIdx	=	2;
				}
			}
		}
		if( emptyIdx >= 0 )
		{
			int		butSelA		=	uis.GetSelectIndex( E_MENU_SEL_TYPE.A );
			if( butSelA >= 0 )
			{
				Item	gotItem	=	new Item();
				// The row index is relative to the visible window, so the scroll offset turns it
				// into an inventory index. For example, row 2 with offset 3 picks inventory entry
				// 5.
				int		idx		=	butSelA+mItemDispIndexOffset;
				if( GameData.Instance.GetOwnItem( E_ITEM_TYPE.ITEM , idx , ref gotItem , false ) )
				{
					// Takes one unit out of the stack. The equipped copy is set to a count of 1,
					// so the slot holds a single item whatever the stack size was.
					GameData.Instance.DecOwnItem( E_ITEM_TYPE.ITEM , idx );
					gotItem.mNum	=	1;
					
					switch( emptyIdx )
					{
						case	0	:
						{
							GameData.Instance.EquipItem1	=	gotItem;
							
							mEquipItemTmp	=	gotItem;
						}
						break;
						
						case	1	:
						{
							GameData.Instance.EquipItem2	=	gotItem;
							
							mEquipItemTmp	=	gotItem;
						}
						break;
						
						case	2	:
						{
							GameData.Instance.EquipItem3	=	gotItem;
							
							mEquipItemTmp	=	gotItem;
						}
						break;
					}
				}
			}
		}
		
		bool	bWomen	=	GameData.Instance.IsWomen();
		
		// An empty slot has no name, so a fixed message is shown instead. That keeps the slot's
		// button, and with it its B index, in place.
		string	s1		=	ItemDataBase.Instance.GetName( item1 , bWomen );
		if( s1 == null ) { s1 = MsgDatabase.Instance.GetMsg(9); }
		if( s1 != null )
		{
			// The label sprite sits at the name position, and its button sits 60 units lower. Slot
			// 1 is at y 404, so its button is at y 344. The other slots are at y 279 and y 154.
			Vector2		posName	=	new Vector2( -260f , 354f+50f );
			if( mSPItem1 != null )
			{
				mSPItem1.SetPos( posName );
				mSPItem1.SetActive( true );
			}
			uis.Entry( new Vector2( -170f , posName.y-60f ) , s1 , E_MENU_SEL_TYPE.B , E_MENU_STATE.USE );
		}
		
		string	s2		=	ItemDataBase.Instance.GetName( item2 , bWomen );
		if( s2 == null ) { s2 = MsgDatabase.Instance.GetMsg(9); }
		if( s2 != null )
		{
			Vector2		posName	=	new Vector2( -260f , 279f );
			if( mSPItem2 != null )
			{
				mSPItem2.SetPos( posName );
				mSPItem2.SetActive( true );
			}
			uis.Entry( new Vector2( -170f , posName.y-60f ) , s2 , E_MENU_SEL_TYPE.B , E_MENU_STATE.USE );
		}
		
		string	s3		=	ItemDataBase.Instance.GetName( item3 , bWomen );
		if( s3 == null ) { s3 = MsgDatabase.Instance.GetMsg(9); }
		if( s3 != null )
		{
			Vector2		posName	=	new Vector2( -260f , 154f );
			if( mSPItem3 != null )
			{
				mSPItem3.SetPos( posName );
				mSPItem3.SetActive( true );
			}
			uis.Entry( new Vector2( -170f , posName.y-60f ) , s3 , E_MENU_SEL_TYPE.B , E_MENU_STATE.USE );
		}
		
		
		
		Vector2		posItemList	=	new Vector2( 40f , 354f+50f );
		if( mSPItemList != null )
		{
			mSPItemList.SetPos( posItemList );
			mSPItemList.SetActive( true );
		}
		// The list shows at most DISP_ITEM_LINE_NUM rows starting at mItemDispIndexOffset, which
		// SwipeY updates from input. With 7 items, 5 rows are drawn and the offset can scroll the
		// rest into view.
		int			ownItemNum	=	GameData.Instance.CountOwnItemNum( E_ITEM_TYPE.ITEM );
		if( ownItemNum > 0 )
		{
			MenuInput.SwipeY( ownItemNum , DISP_ITEM_LINE_NUM , ref mItemDispIndexOffset , 1 );
			
			if( mArrowUD != null )
			{
				mArrowUD.SetPos( new Vector2( 145f , 344f+50f ) , new Vector2( 145f , -64f ) );
				mArrowUD.SetDisp( mItemDispIndexOffset , DISP_ITEM_LINE_NUM , ownItemNum );
			}
			
			Item	ownItem	=	new Item();
			int		num		=	DISP_ITEM_LINE_NUM >= ownItemNum ? ownItemNum : DISP_ITEM_LINE_NUM;
			
			if( mScrollBarItem != null )
			{
				mScrollBarItem.Update( new Vector2( 300f , 112+50f ) , ownItemNum , num , mItemDispIndexOffset );
			}
			
			
			for( int i = 0;i < num;i++ )
			{
				int		idx		=	i+mItemDispIndexOffset;
				if( GameData.Instance.GetOwnItem( E_ITEM_TYPE.ITEM , idx , ref ownItem , false ) )
				{
					string	name	=	ItemDataBase.Instance.GetName( ownItem , bWomen );
					if( name != null )
					{
						// Appends a count suffix taken from the message table at 10000 plus the
						// stack size. A stack of 3 uses message 10003.
						string	numStr	=	MsgDatabase.Instance.GetMsg( 10000+ownItem.mNum );
						name			+=	numStr;
						
						E_MENU_STATE	state	=	E_MENU_STATE.USE;
						if( ownItem.IsEqual( mEquipItemTmp ) )
						{
							state	=	E_MENU_STATE.SELECT;
						}
						
						// Rows step down 90 units from y 344. Row 0 is at 344 and row 4 at -16.
						Vector2			pos		=	new Vector2( 145f , 294f-i*90f+50f );
						uis.Entry( pos , name , E_MENU_SEL_TYPE.A , state );
						
						// The "new" icon uses the same get/read flag pair as IsNewEquip, indexed
						// by the item ID. It is drawn one layer below the base UI, offset to the
						// row's upper left.
						int				flagGetIdx	=	GameFlag.NEW_ITEM_GET_00+ownItem.mID;
						int				flagReadIdx	=	GameFlag.NEW_ITEM_READ_00+ownItem.mID;
						if( NgFlag.IsSet( flagGetIdx ) && !NgFlag.IsSet( flagReadIdx ) )
						{
							uii.Entry( new Vector2( pos.x-124f ,pos.y+24f ) , CharaLayerDef.BASE_UI_LAYER-1 );
						}
					}
				}
			}
		}
		
		
	}
	
	
	
	/// <summary>
	/// Shows the equipped weapon and a scrolling list of owned weapons. Each list row shows its
	/// attack and weight, coloured against the equipped weapon's values. B entries are registered
	/// with the equipped weapon first and the list rows after it, so a selection above 0 maps to
	/// list row selection-1.
	/// </summary>
	void	UpdateWeapon()
	{
		MenuUIButtonSelect		uis		=	MenuUIButtonSelect.Instance;
		if( uis == null ) { return; }
		MenuUIIcon				uii		=	MenuUIIcon.Instance;
		if( uii == null ) { return; }
		
		
		int		butSelA		=	uis.GetSelectIndex( E_MENU_SEL_TYPE.B );
		if( butSelA > 0 )
		{
			Item	gotItem	=	new Item();
			// Selection 1 is the first visible row. Adding the scroll offset gives the inventory
			// index. For example, selection 2 with offset 4 gives index 5.
			int		idx		=	(butSelA-1)+mWeaponDispIndexOffset;
			GameData	gd	=	GameData.Instance;
			if( gd != null )
			{
				if( gd.GetOwnItem( E_ITEM_TYPE.WEAPON , idx , ref gotItem , true ) )
				{
					gd.EquipWeapon	=	gotItem;
				}
			}
		}
		
		
		
		// These are the baseline for the up/down colours. If no weapon is equipped, or it has no
		// parameters, they stay 0, so any positive value in the list shows as an increase.
		int		attack	=	0;
		int		weight	=	0;
		
		bool	bWomen	=	GameData.Instance.IsWomen();
		
		EquipParam		param	=	new EquipParam();
		
		Item			item1	=	GameData.Instance.EquipWeapon;
		string			s1	=	ItemDataBase.Instance.GetName( item1 , bWomen );
		if( s1 != null )
		{
			Vector2		posName	=	new Vector2( -260f , 354f+50f );
			if( mSPWeapon != null )
			{
				mSPWeapon.SetPos( posName );
				mSPWeapon.SetActive( true );
			}
			
			Vector2		posSel	=	new Vector2( -170f , 284f+50f );
			uis.Entry( posSel , s1 , E_MENU_SEL_TYPE.B , E_MENU_STATE.USE );
			
			if( WeaponParamTable.GetItemParam( item1 , ref param ) )
			{
				attack	=	param.mValue;
				weight	=	param.mWeight;
				
				// Index 0 of each mEquipWP array belongs to the equipped row at y 334. List rows
				// use indices 1 to DISP_LINE_NUM, so the arrays hold DISP_LINE_NUM+1 entries.
				if( mEquipWP.mSPAttack[0] != null )
				{
					Vector2	posAttack	=	new Vector2( 20f , 284f+50f );
					mEquipWP.mSPAttack[0].SetActive( true );
					mEquipWP.mSPAttack[0].SetPos( posAttack );
					int		val		=	param.mValue;
					NumberDrawer.Draw( E_NUMBER_TYPE.S , val , new Vector2( posAttack.x+60f , posAttack.y ) , MenuCommon.FONT_COLOR , new Vector2(0f,0f) , CharaLayerDef.BASE_UI_LAYER , E_NUMBER_POS.LEFT , -1 , 1f , E_NUMBER_PREFIX.NONE , false );
				}
				
				if( mEquipWP.mSPWeight[0] != null )
				{
					Vector2	posWeight	=	new Vector2( 190f , 284f+50f );
					mEquipWP.mSPWeight[0].SetActive( true );
					mEquipWP.mSPWeight[0].SetPos( posWeight );
					int		val		=	param.mWeight;
					NumberDrawer.Draw( E_NUMBER_TYPE.S , val , new Vector2( posWeight.x+60f , posWeight.y ) , MenuCommon.FONT_COLOR , new Vector2(0f,0f) , CharaLayerDef.BASE_UI_LAYER , E_NUMBER_POS.LEFT , -1 , 1f , E_NUMBER_PREFIX.NONE , false );
				}
			}
		}
		
		
		
		
		Vector2		posList	=	new Vector2( -230f , 218f+50f );
		if( mSPWeaponList != null )
		{
			mSPWeaponList.SetPos( posList );
			mSPWeaponList.SetActive( true );
		}
		int			ownItemNum	=	GameData.Instance.CountOwnItemNum( E_ITEM_TYPE.WEAPON );
		if( ownItemNum > 0 )
		{
			MenuInput.SwipeY( ownItemNum , DISP_LINE_NUM , ref mWeaponDispIndexOffset , 1 );
			
			if( mArrowUD != null )
			{
				mArrowUD.SetPos( new Vector2( 0f , 254f ) , new Vector2( 0f , -136 ) );
				mArrowUD.SetDisp( mWeaponDispIndexOffset , DISP_LINE_NUM , ownItemNum );
			}
			
			Item	ownItem	=	new Item();
			// The list shows at most DISP_LINE_NUM rows. For example, 2 owned weapons give 2 rows,
			// and 9 give 4 rows plus a scroll bar range of 9.
			int		num		=	DISP_LINE_NUM >= ownItemNum ? ownItemNum : DISP_LINE_NUM;
			
			if( mScrollBarWeapon != null )
			{
				mScrollBarWeapon.Update( new Vector2( 300f , 55f ) , ownItemNum , num ,  mWeaponDispIndexOffset );
			}
			
			for( int i = 0;i < num;i++ )
			{
				int		idx		=	i+mWeaponDispIndexOffset;
				if( GameData.Instance.GetOwnItem( E_ITEM_TYPE.WEAPON , idx , ref ownItem , true ) )
				{
					E_MENU_STATE	state	=	E_MENU_STATE.USE;
					Color32			col		=	MenuCommon.FONT_COLOR;
					// The row matching the equipped weapon is registered in the SELECT state, so
					// the selector can mark it.
					if( item1.IsEqual( ownItem ) )
					{
						col		=	MenuCommon.SEL_COLOR;
						
						state	=	E_MENU_STATE.SELECT;
					}
					
					string	name	=	ItemDataBase.Instance.GetName( ownItem , bWomen );
					if( name != null )
					{
						// Rows step down 90 units from y 194: 194, 104, 14, -76. The stat sprites
						// on the same row share that y.
						Vector2		pos		=	new Vector2( -170f , 194f-i*90f );
						uis.Entry( pos , name , E_MENU_SEL_TYPE.B , state );
						
						int				flagGetIdx	=	GameFlag.NEW_WEAPON_GET_00+ownItem.mID;
						int				flagReadIdx	=	GameFlag.NEW_WEAPON_READ_00+ownItem.mID;
						if( NgFlag.IsSet( flagGetIdx ) && !NgFlag.IsSet( flagReadIdx ) )
						{
							uii.Entry( new Vector2( pos.x-124f ,pos.y+24f ) , CharaLayerDef.BASE_UI_LAYER-1 );
						}
					}
					
					if( WeaponParamTable.GetItemParam( ownItem , ref param ) )
					{
						if( mEquipWP.mSPAttack[(1+i)] != null )
						{
							Color32		col2	=	MenuCommon.USE_COLOR;
							
							Vector2		posAttack		=	new Vector2( 20f , 194f-i*90f );
							mEquipWP.mSPAttack[(1+i)].SetActive( true );
							mEquipWP.mSPAttack[(1+i)].SetPos( posAttack );
							int		val		=	param.mValue;
							// Higher than the equipped value uses UP_COLOR, lower uses DOWN_COLOR,
							// and equal keeps USE_COLOR. For example, 12 against an equipped 10 is
							// drawn in UP_COLOR.
							if( val > attack ) { col2 = MenuCommon.UP_COLOR; }
							else if( val < attack ) { col2 = MenuCommon.DOWN_COLOR; }
							NumberDrawer.Draw( E_NUMBER_TYPE.S , val , new Vector2( posAttack.x+60f , posAttack.y ) , col2 , new Vector2(0f,0f) , CharaLayerDef.BASE_UI_LAYER , E_NUMBER_POS.LEFT , -1 , 1f , E_NUMBER_PREFIX.NONE , false );
						}
						
						if( mEquipWP.mSPWeight[(1+i)] != null )
						{
							Color32		col3	=	MenuCommon.USE_COLOR;
							
							Vector2		posWeight			=	new Vector2( 190f , 194f-i*90f );
							mEquipWP.mSPWeight[(1+i)].SetActive( true );
							mEquipWP.mSPWeight[(1+i)].SetPos( posWeight );
							int		val		=	param.mWeight;
							if( val > weight ) { col3 = MenuCommon.UP_COLOR; }
							else if( val < weight ) { col3 = MenuCommon.DOWN_COLOR; }
							NumberDrawer.Draw( E_NUMBER_TYPE.S , val , new Vector2( posWeight.x+60f , posWeight.y ) , col3 , new Vector2(0f,0f) , CharaLayerDef.BASE_UI_LAYER , E_NUMBER_POS.LEFT , -1 , 1f , E_NUMBER_PREFIX.NONE , false );
						}
					}
				}
			}
		}
		
	}
	
	
	
	/// <summary>
	/// Does the same as the weapon page for protectors. The stat column is defence instead of
	/// attack, and the weight number sprites are shared with the weapon page. Only one of the two
	/// pages draws in a frame, so the shared sprites never overlap.
	/// </summary>
	void	UpdateProtector()
	{
		MenuUIButtonSelect		uis		=	MenuUIButtonSelect.Instance;
		if( uis == null ) { return; }
		MenuUIIcon				uii		=	MenuUIIcon.Instance;
		if( uii == null ) { return; }
		
		
		
		int		butSelA		=	uis.GetSelectIndex( E_MENU_SEL_TYPE.B );
		if( butSelA > 0 )
		{
			Item	gotItem	=	new Item();
			// Index 0 is the equipped protector's entry, so list rows start at selection 1 and are
			// shifted by the scroll offset.
			int		idx		=	(butSelA-1)+mProtectorDispIndexOffset;
			
			GameData	gd	=	GameData.Instance;
			if( gd != null )
			{
				if( gd.GetOwnItem( E_ITEM_TYPE.PROTECTOR , idx , ref gotItem , true ) )
				{
					gd.EquipProtector	=	gotItem;
				}
			}
		}
		
		
		
		// This is the comparison baseline for the list colours. It stays 0 if no protector
		// parameters are found.
		int		deffence	=	0;
		int		weight		=	0;
		
		bool	bWomen	=	GameData.Instance.IsWomen();
		
		EquipParam		param	=	new EquipParam();
		
		Item			item1	=	GameData.Instance.EquipProtector;
		string			s1	=	ItemDataBase.Instance.GetName( item1 , bWomen );
		if( s1 != null )
		{
			Vector2		posName	=	new Vector2( -260f , 354f+50f );
			if( mSPProtector != null )
			{
				mSPProtector.SetPos( posName );
				mSPProtector.SetActive( true );
			}
			
			Vector2		posSel	=	new Vector2( -170f , 284f+50f );
			uis.Entry( posSel , s1 , E_MENU_SEL_TYPE.B , E_MENU_STATE.USE );
			
			if( ProtectorParamTable.GetItemParam( item1 , ref param ) )
			{
				deffence	=	param.mValue;
				weight		=	param.mWeight;
				
				if( mEquipWP.mSPDeffence[0] != null )
				{
					Vector2	posDeffence		=	new Vector2( 20f , 284f+50f );
					mEquipWP.mSPDeffence[0].SetActive( true );
					mEquipWP.mSPDeffence[0].SetPos( posDeffence );
					int		val		=	param.mValue;
					NumberDrawer.Draw( E_NUMBER_TYPE.S , val , new Vector2( posDeffence.x+60f , posDeffence.y ) , MenuCommon.FONT_COLOR , new Vector2(0f,0f) , CharaLayerDef.BASE_UI_LAYER , E_NUMBER_POS.LEFT , -1 , 1f , E_NUMBER_PREFIX.NONE , false );
				}
				
				if( mEquipWP.mSPWeight[0] != null )
				{
					Vector2		posWeight	=	new Vector2( 190f , 284f+50f );
					mEquipWP.mSPWeight[0].SetActive( true );
					mEquipWP.mSPWeight[0].SetPos( posWeight );
					int		val		=	param.mWeight;
					NumberDrawer.Draw( E_NUMBER_TYPE.S , val , new Vector2( posWeight.x+60f , posWeight.y ) , MenuCommon.FONT_COLOR , new Vector2(0f,0f) , CharaLayerDef.BASE_UI_LAYER , E_NUMBER_POS.LEFT , -1 , 1f , E_NUMBER_PREFIX.NONE , false );
				}
			}
		}
		
		
		
		
		// This y is 4 units lower than the weapon page's list label. The rows, arrow and scroll
		// bar positions below match the weapon page.
		Vector2		posList	=	new Vector2( -230f , 214f+50f );
		if( mSPProtectorList != null )
		{
			mSPProtectorList.SetPos( posList );
			mSPProtectorList.SetActive( true );
		}
		int			ownItemNum	=	GameData.Instance.CountOwnItemNum( E_ITEM_TYPE.PROTECTOR );
		if( ownItemNum > 0 )
		{
			MenuInput.SwipeY( ownItemNum , DISP_LINE_NUM , ref mProtectorDispIndexOffset , 1 );
			
			if( mArrowUD != null )
			{
				mArrowUD.SetPos( new Vector2( 0f , 254f ) , new Vector2( 0f , -136 ) );
				mArrowUD.SetDisp( mProtectorDispIndexOffset , DISP_LINE_NUM , ownItemNum );
			}
			
			Item	ownItem	=	new Item();
			int		num		=	DISP_LINE_NUM >= ownItemNum ? ownItemNum : DISP_LINE_NUM;
			
			if( mScrollBarProtector != null )
			{
				mScrollBarProtector.Update( new Vector2( 300f , 55f ) , ownItemNum , num ,  mProtectorDispIndexOffset );
			}
			
			for( int i = 0;i < num;i++ )
			{
				int		idx		=	i+mProtectorDispIndexOffset;
				if( GameData.Instance.GetOwnItem( E_ITEM_TYPE.PROTECTOR , idx , ref ownItem , true ) )
				{
					E_MENU_STATE	state	=	E_MENU_STATE.USE;
					Color32			col		=	MenuCommon.FONT_COLOR;
					if( item1.IsEqual( ownItem ) )
					{
						col		=	MenuCommon.SEL_COLOR;
						
						state	=	E_MENU_STATE.SELECT;
					}
					
					string	name	=	ItemDataBase.Instance.GetName( ownItem , bWomen );
					if( name != null )
					{
						Vector2		pos		=	new Vector2( -170f , 194f-i*90f );
						uis.Entry( pos , name , E_MENU_SEL_TYPE.B , state );
						
						int				flagGetIdx	=	GameFlag.NEW_PROTECTOR_GET_00+ownItem.mID;
						int				flagReadIdx	=	GameFlag.NEW_PROTECTOR_READ_00+ownItem.mID;
						if( NgFlag.IsSet( flagGetIdx ) && !NgFlag.IsSet( flagReadIdx ) )
						{
							uii.Entry( new Vector2( pos.x-124f ,pos.y+24f ) , CharaLayerDef.BASE_UI_LAYER-1 );
						}
					}
					
					if( ProtectorParamTable.GetItemParam( ownItem , ref param ) )
					{
						if( mEquipWP.mSPDeffence[(1+i)] != null )
						{
							Color32		col2	=	MenuCommon.USE_COLOR;
							
							Vector2		posDeffence		=	new Vector2( 20f , 194f-i*90f );
							mEquipWP.mSPDeffence[(1+i)].SetActive( true );
							mEquipWP.mSPDeffence[(1+i)].SetPos( posDeffence );
							int		val		=	param.mValue;
							// Colours against the equipped protector's defence: higher uses
							// UP_COLOR, lower uses DOWN_COLOR, and equal keeps USE_COLOR.
							if( val > deffence ) { col2 = MenuCommon.UP_COLOR; }
							else if( val < deffence ) { col2 = MenuCommon.DOWN_COLOR; }
							NumberDrawer.Draw( E_NUMBER_TYPE.S , val , new Vector2( posDeffence.x+60f , posDeffence.y ) , col2 , new Vector2(0f,0f) , CharaLayerDef.BASE_UI_LAYER , E_NUMBER_POS.LEFT , -1 , 1f , E_NUMBER_PREFIX.NONE , false );
						}
						
						if( mEquipWP.mSPWeight[(1+i)] != null )
						{
							Color32		col3	=	MenuCommon.USE_COLOR;
							
							Vector2		posWeight			=	new Vector2( 190f , 194f-i*90f );
							mEquipWP.mSPWeight[(1+i)].SetActive( true );
							mEquipWP.mSPWeight[(1+i)].SetPos( posWeight );
							int		val		=	param.mWeight;
							if( val > weight ) { col3 = MenuCommon.UP_COLOR; }
							else if( val < weight ) { col3 = MenuCommon.DOWN_COLOR; }
							NumberDrawer.Draw( E_NUMBER_TYPE.S , val , new Vector2( posWeight.x+60f , posWeight.y ) , col3 , new Vector2(0f,0f) , CharaLayerDef.BASE_UI_LAYER , E_NUMBER_POS.LEFT , -1 , 1f , E_NUMBER_PREFIX.NONE , false );
						}
					}
				}
			}
		}
		
	}
	
	/// <summary>
	/// Turns on the status frame, player and HP sprites, and keeps the pet sprite in step with the
	/// equipped pet. It then passes names and battle parameters to MenuUIStatus to draw the text.
	/// </summary>
	void	UpdateStatus()
	{
		if( mSPBattleUI != null ) { mSPBattleUI.SetActive(true); }
		if( mSPPlayer != null ) { mSPPlayer.SetActive(true); }
		if( mSPHP != null ) { mSPHP.SetActive( true ); }
		
		GameData	gd	=	GameData.Instance;
		
		// Creates the pet sprite when none exists. If one exists, it is removed when no pet is
		// equipped, or rebuilt when the equipped pet's ID differs from mPetID. CreatePet does
		// nothing for -1, so no sprite is made without a pet.
		if( mSPPet == null )
		{
			int		petID	=	GetPetTexNo();
			CreatePet( petID );
		}
		else
		{
			int		petID	=	GetPetTexNo();
			if( petID < 0 )
			{
				DeletePet();
			}
			else
			{
				if( petID != mPetID )
				{
					DeletePet();
					CreatePet( petID );
				}
			}
		}
		if( mSPPet != null ) { mSPPet.SetActive(true); }
		
		ItemDataBase	idb		=	ItemDataBase.Instance;
		PetDataBase		pdb		=	 PetDataBase.Instance;
		if( ( gd != null )&&( idb != null )&&( pdb != null ) )
		{
			// Refreshes the pet's status in GameData before the battle parameters are read below.
			gd.UpdatePetStatus();
			
			bool	bWomen		=	gd.IsWomen();
			string	item1Name	=	idb.GetName( gd.EquipItem1 , bWomen );
			string	item2Name	=	idb.GetName( gd.EquipItem2 , bWomen );
			string	item3Name	=	idb.GetName( gd.EquipItem3 , bWomen );
			string	riband		=	pdb.GetSkill( gd.EquipPet );
			string	weaponName	=	idb.GetName( gd.EquipWeapon , bWomen );
			string	protectorName	=	idb.GetName( gd.EquipProtector , bWomen );
			string	petName		=	pdb.GetName( gd.EquipPet );
			
			BattleParam		bp	=	gd.PlayerBattleParam;
			
			E_JOB_TYPE		job	=	gd.PlayerJobType;
			// The magic gauge is shown only for the WIZARD job. ClearFontBounds hid it at the
			// start of the frame, so other jobs leave it hidden.
			if( mSPMagic != null ) { mSPMagic.SetActive(job==E_JOB_TYPE.WIZARD); }
			MenuUIStatus.Update( ref bp , job , mPosBattleUI , new Vector2( 80f , -100f ) , item1Name , item2Name , item3Name , riband , weaponName , protectorName , petName , true , false , 1.0f );
		}
		
	}
	
	/// <summary>
	/// Returns the equipped pet's ID when the pet slot holds a pet, and -1 otherwise, including
	/// when GameData is missing.
	/// </summary>
	private	int		GetPetTexNo()
	{
		int		ret	=	-1;
		
		GameData	gd	=	GameData.Instance;
		if( gd != null )
		{
			Item	petItem	=	gd.EquipPet;
			if( petItem.IsPet )
			{
				ret		=	gd.EquipPet.mID;
			}
		}
		
		return	ret;
	}
	
	/// <summary>
	/// Builds the animated pet sprite from a texture named with the ID as two digits. For example,
	/// ID 3 uses "tex_zako03". mPetID is recorded only when the sprite was created, so a failed
	/// create leaves it at -1 and the next status frame tries again.
	/// </summary>
	private	void	CreatePet( int texNo )
	{
		if( texNo < 0 ) { return; }
		
		string	texName	=	string.Format( "tex_zako{0:D2}" , texNo );

		mSPPet = SpriteUtility.Create( texName,  0, 0, 127, 127, 256.0f, 256.0f, Vector2.zero, 0, 0, CharaLayerDef.BASE_UI_LAYER, true, "menu_equip_pet" );
		if ( mSPPet != null )
		{
			mSPPet.SetPos( new Vector2( 100f , 310f ) );

			E_ANIM_NO animNo = E_ANIM_NO.ATTACK_LOOP;
			NgSpriteAnimUVClip	animClip	=	EnemyAnim.GetAnim( animNo );
			mSPPet.SetAnimClip( animClip );
			
			mPetID	=	texNo;
		}
	}
	
	/// <summary>
	/// Clears the sprite and resets mPetID to -1 together, so UpdateStatus's ID comparison always
	/// reflects what is on screen.
	/// </summary>
	private	void	DeletePet()
	{
		if( mSPPet != null )
		{
			mSPPet.Destroy();
			mSPPet	=	null;
		}
		mPetID	=	-1;
	}
	
	
	
	/// <summary>
	/// Runs at the start of every frame. It hides each owned sprite and scroll bar, so the active
	/// page re-enables only what it needs. It also gives mEquipWP and the arrow their per-frame
	/// update before any page positions them.
	/// </summary>
	void	ClearFontBounds()
	{
		if( mSPDesc != null ) { mSPDesc.SetActive( false ); }
		if( mSPWeapon != null ) { mSPWeapon.SetActive( false ); }
		if( mSPProtector != null ) { mSPProtector.SetActive( false ); }
		if(  mSPItem1 != null ) { mSPItem1.SetActive( false ); }
		if( mSPItem2 != null ) { mSPItem2.SetActive( false ); }
		if( mSPItem3 != null ) { mSPItem3.SetActive( false ); }
		if( mSPWeaponList != null ) { mSPWeaponList.SetActive( false ); }
		if( mSPProtectorList != null ) { mSPProtectorList.SetActive( false ); }
		if( mSPItemList != null ) { mSPItemList.SetActive( false ); }
		if( mSPBattleUI != null ) { mSPBattleUI.SetActive( false ); }
		if( mSPMagic != null ) { mSPMagic.SetActive( false ); }
		if( mSPPlayer != null ) { mSPPlayer.SetActive( false ); }
		if( mSPPet != null ) { mSPPet.SetActive( false ); }
		if( mSPHP != null ) { mSPHP.SetActive( false ); }
		
		mEquipWP.Update();
		
		if( mArrowUD != null )
		{
			mArrowUD.Update();
		}
		
		if( mScrollBarWeapon != null )
		{
			mScrollBarWeapon.SetDisp(false);
		}
		if( mScrollBarProtector != null )
		{
			mScrollBarProtector.SetDisp(false);
		}
		if( mScrollBarItem != null )
		{
			mScrollBarItem.SetDisp(false);
		}
		
		
	}
	
	
	/// <summary>
	/// Visible row counts: 4 for the weapon and protector lists, and 5 for the item list.
	/// </summary>
	static	readonly	int	DISP_LINE_NUM						=	4;
	static	readonly	int	DISP_ITEM_LINE_NUM					=	5;
	
	E_MENU_EQUIP_TYPE	mType	=	0;
	
	/// <summary>
	/// Each list keeps its own scroll offset, so switching pages does not reset the others' scroll
	/// positions.
	/// </summary>
	int					mItemDispIndexOffset				=	0;
	int					mWeaponDispIndexOffset				=	0;
	int					mProtectorDispIndexOffset			=	0;
	
	/// <summary>
	/// Sized DISP_LINE_NUM+1: one slot for the equipped row plus one for each visible list row.
	/// </summary>
	MenuEquipWP			mEquipWP							=	new MenuEquipWP( DISP_LINE_NUM+1 );
	
	MenuUIArrowUD		mArrowUD							=	new	MenuUIArrowUD();
	
	MenuUIScrollBar		mScrollBarWeapon					=	null;
	MenuUIScrollBar		mScrollBarProtector					=	null;
	MenuUIScrollBar		mScrollBarItem						=	null;
	
	NgSprite			mSPDesc								=	null;
	
	NgSprite			mSPWeapon							=	null;
	NgSprite			mSPProtector						=	null;
	
	NgSprite			mSPItem1							=	null;
	NgSprite			mSPItem2							=	null;
	NgSprite			mSPItem3							=	null;
	
	NgSprite			mSPWeaponList						=	null;
	NgSprite			mSPProtectorList					=	null;
	NgSprite			mSPItemList							=	null;
	
	NgSprite			mSPBattleUI							=	null;
	NgSprite			mSPMagic							=	null;
	NgSprite			mSPPlayer							=	null;
	NgSprite			mSPPet								=	null;
	NgSprite			mSPHP								=	null;
	
	/// <summary>
	/// Starts as an empty Item, so no inventory row is marked until something is equipped from the
	/// item page.
	/// </summary>
	Item				mEquipItemTmp						=	new Item();
	
	/// <summary>
	/// Position shared by the status frame and the magic gauge. It is also passed to MenuUIStatus
	/// as the text anchor.
	/// </summary>
	Vector2				mPosBattleUI;
	
	/// <summary>
	/// The pet ID whose sprite is currently built, or -1 when there is none.
	/// </summary>
	int					mPetID								=	-1;
	
	/// <summary>
	/// Builds the sprites from the menu atlas and the battle UI atlas. Each label is a single quad
	/// cut from a pixel rectangle of the atlas and starts hidden. If an atlas is not found, its
	/// sprites and the scroll bars stay null, and every later use checks for that.
	/// </summary>
	public	MenuEquipUI()
	{
		TalvoVel.NgSpriteMaterial	nsm	=	TalvoVel.NgSpriteMaterialDB.Instance.Search( "tex_menu" );
		
		if( nsm != null )
		{
			//DESC
			Vector2[]			posDesc	=	nsm.CalcUVPosition( 840 , 214 , 840+88 , 214+43 );
			// Each label is 88 by 43 units, the same size as its atlas rectangle, with a white
			// tint on all four corners.
			NgSpriteData[]		nsdDesc	=	new NgSpriteData[]{	new NgSpriteData( "body" , 88f , 43f , new Vector2( 0f  , 0f ) , posDesc[0] , posDesc[1] , posDesc[2] , posDesc[3] , new Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255,255,255,255 ) , new Color32( 255 , 255,255,255 ) , 0f , 0f ) };
			mSPDesc = new TalvoVel.NgSprite( nsdDesc, nsm, null, "uiSP" ) ;
			if ( mSPDesc != null )
			{
				mSPDesc.SetLayer(CharaLayerDef.BASE_UI_LAYER - 1);
				mSPDesc.SetActive(false);
			}
			
			//WEAPON
			Vector2[]			posItem1	=	nsm.CalcUVPosition( 932 , 214 , 932+88 , 214+43 );
			NgSpriteData[]		nsdItem1	=	new NgSpriteData[]{	new NgSpriteData( "body" , 88f , 43f , new Vector2( 0f  , 0f ) , posItem1[0] , posItem1[1] , posItem1[2] , posItem1[3] , new Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255,255,255,255 ) , new Color32( 255 , 255,255,255 ) , 0f , 0f ) };
			mSPWeapon = new TalvoVel.NgSprite( nsdItem1, nsm, null, "uiSP" ) ;
			if ( mSPWeapon != null )
			{
				mSPWeapon.SetLayer(CharaLayerDef.BASE_UI_LAYER);
				mSPWeapon.SetActive(false);
			}
			
			//PROTECTOR
			Vector2[]			posItem2	=	nsm.CalcUVPosition( 932 , 260 , 932+88 , 260+43 );
			NgSpriteData[]		nsdItem2	=	new NgSpriteData[]{	new NgSpriteData( "body" , 88f , 43f , new Vector2( 0f  , 0f ) , posItem2[0] , posItem2[1] , posItem2[2] , posItem2[3] , new Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255,255,255,255 ) , new Color32( 255 , 255,255,255 ) , 0f , 0f ) };
			mSPProtector = new TalvoVel.NgSprite( nsdItem2, nsm, null, "uiSP" ) ;
			if ( mSPProtector != null )
			{
				mSPProtector.SetLayer(CharaLayerDef.BASE_UI_LAYER);
				mSPProtector.SetActive(false);
			}
			
			//ITEM1
			Vector2[]			posItem3	=	nsm.CalcUVPosition( 840 , 260 , 840+88 , 260+43 );
			NgSpriteData[]		nsdItem3	=	new NgSpriteData[]{	new NgSpriteData( "body" , 88f , 43f , new Vector2( 0f  , 0f ) , posItem3[0] , posItem3[1] , posItem3[2] , posItem3[3] , new Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255,255,255,255 ) , new Color32( 255 , 255,255,255 ) , 0f , 0f ) };
			mSPItem1 = new TalvoVel.NgSprite( nsdItem3, nsm, null, "uiSP" ) ;
			if ( mSPItem1 != null )
			{
				mSPItem1.SetLayer(CharaLayerDef.BASE_UI_LAYER);
				mSPItem1.SetActive(false);
			}
			
			//ITEM2
			Vector2[]			posItem4	=	nsm.CalcUVPosition( 840 , 306 , 840+88 , 306+43 );
			NgSpriteData[]		nsdItem4	=	new NgSpriteData[]{	new NgSpriteData( "body" , 88f , 43f , new Vector2( 0f  , 0f ) , posItem4[0] , posItem4[1] , posItem4[2] , posItem4[3] , new Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255,255,255,255 ) , new Color32( 255 , 255,255,255 ) , 0f , 0f ) };
			mSPItem2 = new TalvoVel.NgSprite( nsdItem4, nsm, null, "uiSP" ) ;
			if ( mSPItem2 != null )
			{
				mSPItem2.SetLayer(CharaLayerDef.BASE_UI_LAYER);
				mSPItem2.SetActive(false);
			}
			
			//ITEM3
			Vector2[]			posItem5	=	nsm.CalcUVPosition( 932 , 306 , 932+88 , 306+43 );
			NgSpriteData[]		nsdItem5	=	new NgSpriteData[]{	new NgSpriteData( "body" , 88f , 43f , new Vector2( 0f  , 0f ) , posItem5[0] , posItem5[1] , posItem5[2] , posItem5[3] , new Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255,255,255,255 ) , new Color32( 255 , 255,255,255 ) , 0f , 0f ) };
			mSPItem3 = new TalvoVel.NgSprite( nsdItem5, nsm, null, "uiSP" ) ;
			if ( mSPItem3 != null )
			{
				mSPItem3.SetLayer(CharaLayerDef.BASE_UI_LAYER);
				mSPItem3.SetActive(false);
			}
			
			//先頭の数字
			Vector2[]			posList1	=	nsm.CalcUVPosition( 799 , 352 , 799+77 , 352+43 );
			NgSpriteData[]		nsdList1	=	new NgSpriteData[]{	new NgSpriteData( "body" , 77f , 43f , new Vector2( 0f  , 0f ) , posList1[0] , posList1[1] , posList1[2] , posList1[3] , new Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255,255,255,255 ) , new Color32( 255 , 255,255,255 ) , 0f , 0f ) };
			// One shared sprite definition is given to every entry of each mEquipWP array. All
			// rows of a column use the same picture and differ only in position.
			if( mEquipWP.mSPAttack != null )
			{
				for( int i = 0;i < mEquipWP.mSPAttack.Length;i++ )
				{
					mEquipWP.mSPAttack[i] = new TalvoVel.NgSprite( nsdList1, nsm, null, "uiSP" ) ;
					if ( mEquipWP.mSPAttack[i] != null )
					{
						mEquipWP.mSPAttack[i].SetLayer(CharaLayerDef.BASE_UI_LAYER);
						mEquipWP.mSPAttack[i].SetActive(false);
					}
				}
			}
			
			//先頭の数字
			Vector2[]			posList2	=	nsm.CalcUVPosition( 799 , 398 , 799+77 , 398+43 );
			NgSpriteData[]		nsdList2	=	new NgSpriteData[]{	new NgSpriteData( "body" , 77f , 43f , new Vector2( 0f  , 0f ) , posList2[0] , posList2[1] , posList2[2] , posList2[3] , new Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255,255,255,255 ) , new Color32( 255 , 255,255,255 ) , 0f , 0f ) };
			if( mEquipWP.mSPDeffence != null )
			{
				for( int i = 0;i < mEquipWP.mSPDeffence.Length;i++ )
				{
					mEquipWP.mSPDeffence[i] = new TalvoVel.NgSprite( nsdList2, nsm, null, "uiSP" ) ;
					if ( mEquipWP.mSPDeffence[i] != null )
					{
						mEquipWP.mSPDeffence[i].SetLayer(CharaLayerDef.BASE_UI_LAYER);
						mEquipWP.mSPDeffence[i].SetActive(false);
					}
				}
			}
			
			//先頭の数字
			Vector2[]			posList3	=	nsm.CalcUVPosition( 799 , 444 , 799+77 , 444+43 );
			NgSpriteData[]		nsdList3	=	new NgSpriteData[]{	new NgSpriteData( "body" , 77f , 43f , new Vector2( 0f  , 0f ) , posList3[0] , posList3[1] , posList3[2] , posList3[3] , new Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255,255,255,255 ) , new Color32( 255 , 255,255,255 ) , 0f , 0f ) };
			if( mEquipWP.mSPWeight != null )
			{
				for( int i = 0;i < mEquipWP.mSPWeight.Length;i++ )
				{
					mEquipWP.mSPWeight[i] = new TalvoVel.NgSprite( nsdList3, nsm, null, "uiSP" ) ;
					if ( mEquipWP.mSPWeight[i] != null )
					{
						mEquipWP.mSPWeight[i].SetLayer(CharaLayerDef.BASE_UI_LAYER);
						mEquipWP.mSPWeight[i].SetActive(false);
					}
				}
			}
			
			//武器一覧窓
			Vector2[]			posList4	=	nsm.CalcUVPosition( 879 , 352 , 879+142 , 352+43 );
			NgSpriteData[]		nsdList4	=	new NgSpriteData[]{	new NgSpriteData( "body" , 142f , 43f , new Vector2( 0f  , 0f ) , posList4[0] , posList4[1] , posList4[2] , posList4[3] , new Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255,255,255,255 ) , new Color32( 255 , 255,255,255 ) , 0f , 0f ) };
			mSPWeaponList = new TalvoVel.NgSprite( nsdList4, nsm, null, "uiSP" ) ;
			if ( mSPWeaponList != null )
			{
				mSPWeaponList.SetLayer(CharaLayerDef.BASE_UI_LAYER);
				mSPWeaponList.SetActive(false);
			}
			
			//防具一覧窓
			Vector2[]			posList5	=	nsm.CalcUVPosition( 879 , 398 , 879+142 , 398+43 );
			NgSpriteData[]		nsdList5	=	new NgSpriteData[]{	new NgSpriteData( "body" , 142f , 43f , new Vector2( 0f  , 0f ) , posList5[0] , posList5[1] , posList5[2] , posList5[3] , new Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255,255,255,255 ) , new Color32( 255 , 255,255,255 ) , 0f , 0f ) };
			mSPProtectorList = new TalvoVel.NgSprite( nsdList5, nsm, null, "uiSP" ) ;
			if ( mSPProtectorList != null )
			{
				mSPProtectorList.SetLayer(CharaLayerDef.BASE_UI_LAYER);
				mSPProtectorList.SetActive(false);
			}
			
			//アイテム一覧窓
			Vector2[]			posList6	=	nsm.CalcUVPosition( 879 , 444 , 879+142 , 444+43 );
			NgSpriteData[]		nsdList6	=	new NgSpriteData[]{	new NgSpriteData( "body" , 142f , 43f , new Vector2( 0f  , 0f ) , posList6[0] , posList6[1] , posList6[2] , posList6[3] , new Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255,255,255,255 ) , new Color32( 255 , 255,255,255 ) , 0f , 0f ) };
			mSPItemList = new TalvoVel.NgSprite( nsdList6, nsm, null, "uiSP" ) ;
			if ( mSPItemList != null )
			{
				mSPItemList.SetLayer(CharaLayerDef.BASE_UI_LAYER);
				mSPItemList.SetActive(false);
			}
			
			//HIGHLIGHT
			Vector2[]			posHigh	=	nsm.CalcUVPosition( 747 , 0 , 747+99-1 , 0+63-1 );
			float	w		=	98;
			float	h		=	62;
			NgSpriteData[]		nsdHigh	=	new NgSpriteData[]{	new NgSpriteData( "sel1" , w , h , new Vector2( 0f  , -100f ) , posHigh[0] , posHigh[1] , posHigh[2] , posHigh[3] , new Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255,255,255,255 ) , new Color32( 255 , 255,255,255 ) , w , h ) };
			
			// The HP sprite is cut from the battle atlas at 52 by 34 units and placed once here,
			// since no page moves it afterwards.
			mSPHP	=	SpriteUtility.Create( "tex_UI_battle000" ,  413, 256, 465, 290, 52.0f, 34.0f, Vector2.zero, 0, 0, CharaLayerDef.BASE_UI_LAYER, false,  null, null, null, "body" );
			if ( mSPHP != null )
			{
				mSPHP.SetPos( new Vector2( -200 , 396f ) );
			}
			
			//SCROLL BAR
			mScrollBarWeapon	=	new	MenuUIScrollBar( new Vector2( 24f , 104f+208f ) , new Vector2( 20f , 96f+208f ) , CharaLayerDef.BASE_UI_LAYER-5 , 179 );
			// The two list scroll bars share geometry. The item bar sits higher because its list
			// starts higher.
			mScrollBarProtector	=	new	MenuUIScrollBar( new Vector2( 24f , 104f+208f ) , new Vector2( 20f , 96f+208f ) , CharaLayerDef.BASE_UI_LAYER-5 , 179 );
			mScrollBarItem		=	new	MenuUIScrollBar( new Vector2( 24f , 420f ) , new Vector2( 20f , 412f ) , CharaLayerDef.BASE_UI_LAYER-5 , 179 );
			
		}
		
		mPosBattleUI= new Vector2( 0f , 150f );
		nsm	=	TalvoVel.NgSpriteMaterialDB.Instance.Search( "tex_UI_battle000" );
		if( nsm != null )
		{
			//ステータス基本枠
			Vector2[]			battleUI	=	nsm.CalcUVPosition( 0 , 416 , 597 , 1023 );
			// The frame size matches the inclusive pixel span of its UV rectangle: columns 0 to
			// 597 give 598, and rows 416 to 1023 give 608.
			float				sWidthHalf	=	597f+1f;
			float				lWidthHalf	=	608f;
			Vector2[]			battleJob	=	null;
			// The job label is chosen once here from the current job. It is not re-read later.
			if( GameData.Instance.PlayerJobType == E_JOB_TYPE.WARRIOR )
			{
				battleJob	=	nsm.CalcUVPosition( 413 , 188 , 413+105 , 188+34 );
			}
			else
			{
				battleJob	=	nsm.CalcUVPosition( 413 , 222 , 413+105 , 222+34 );
			}
			
			float				sWidthHalf2	=	104f+1f;
			float				sHeightHalf2=	34f;
			
			
			// Shifts the frame by half of the display height left over after the frame's 608
			// units. For example, a display height of 1008 gives fy 200, and the frame offset
			// becomes -200.
			float		fy	=	( GameManage.BASE_DISPLAY_SIZE.y-lWidthHalf )*0.5f;
			
			NgSpriteData[]		nsdUI		=	new NgSpriteData[]{	new NgSpriteData( "body" , sWidthHalf , lWidthHalf , new Vector2( 0f  , -fy ) , battleUI[0] , battleUI[1] , battleUI[2] , battleUI[3] , new Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255,255,255,255 ) , new Color32( 255 , 255,255,255 ) , 0f , 0f ),
																				new NgSpriteData( "job"  , sWidthHalf2 , sHeightHalf2 , new Vector2( -240f , 10f ) , battleJob[0] , battleJob[1] , battleJob[2] , battleJob[3] , new Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255 , 255 , 255 , 255 ) , new	Color32( 255,255,255,255 ) , new Color32( 255 , 255,255,255 ) , 0f , 0f ) };
			
			mSPBattleUI = new TalvoVel.NgSprite( nsdUI, nsm, null, "battleUI" );
			if( mSPBattleUI != null ) 
			{
				mSPBattleUI.SetPos( mPosBattleUI );
				mSPBattleUI.SetLayer( CharaLayerDef.BATTLE_UI_LAYER + 1 );
			}
			
			//MPゲージ
			mSPMagic = SpriteUtility.Create( "tex_UI_battle000" ,  10, 300, 433, 337, 424.0f, 38.0f, new Vector2( -75f , -193 ), 0, 0, CharaLayerDef.BATTLE_UI_LAYER, false,  "sprite_magic" );
			// The gauge follows the status frame's position. Its own local offset places it inside
			// the frame.
			if( mSPMagic != null ) 
			{
				mSPMagic.SetPos( mPosBattleUI );
			}
			
		}
		
		string	playerTexName	=	"tex_player00";
		GameData	gd	=	GameData.Instance;
		if( gd != null )
		{
			// The player texture is also chosen once at construction: WIZARD uses the second
			// player texture, and every other job uses the first.
			if( gd.PlayerJobType == E_JOB_TYPE.WIZARD ) { playerTexName = "tex_player01"; }
		}
		mSPPlayer = SpriteUtility.Create( playerTexName,  0, 0, 127, 127, 256.0f, 256.0f, Vector2.zero, 0, 0, CharaLayerDef.BATTLE_UI_LAYER, false, "menu_equip_player" );
		if ( mSPPlayer != null )
		{
			// The player sprite sits at x -100, mirroring the pet sprite at x 100 on the same row.
			// It loops the same attack animation number the pet uses.
			mSPPlayer.SetPos( new Vector2( -100f , 310f ) );

			NgSpriteAnimUVClip	anim	=	PlayerAnim.GetAnim( E_ANIM_NO.ATTACK_LOOP );
			mSPPlayer.SetAnimClip( anim );
		}
		
	}
}
