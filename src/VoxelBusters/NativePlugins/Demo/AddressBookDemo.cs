/*
 * Field set for an address book demo: row height, column width, contact data, contact pictures and
 * a scroll view.
 */
using UnityEngine;
using VoxelBusters.Utility;

namespace VoxelBusters.NativePlugins.Demo
{
	public class AddressBookDemo : NPDisabledFeatureDemo
	{
		#region Fields
		private float										m_eachRowHeight				= 150;
		private float										m_eachColumnWidth;
		/// <summary>
		/// Caps how many contacts are rendered, 50 by default.
		/// </summary>
		private int                     					m_maxContactsToRender       = 50;
		
		private AddressBookContact[]						m_contactsInfo;
		private Texture[]                 					m_contactPictures;
		
		private GUIScrollView                               m_contactsScrollView;
		#endregion
	}
}
