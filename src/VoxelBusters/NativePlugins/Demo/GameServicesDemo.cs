/*
 * Fields for a game services demo: an inspector-set leaderboard time scope and result count, plus
 * the current leaderboard and achievement IDs with index and list pairs.
 */
using UnityEngine;
using VoxelBusters.Utility;

namespace VoxelBusters.NativePlugins.Demo
{
	public class GameServicesDemo : NPDisabledFeatureDemo
	{
		#region Fields
		[SerializeField]
		[Header("Leaderboard Properties")]
		private eLeaderboardTimeScope       m_timeScope;
		[SerializeField]
		private int                         m_maxScoreResults                   = 20;
		
		private Leaderboard					m_curLeaderboard;
		private string						m_curLeaderboardGID;
		private string						m_curAchievementGID;
		/// <summary>
		/// Both indices start at -1 and both lists empty, so neither points at an ID at first.
		/// </summary>
		private int             			m_curLeaderboardGIDIndex            = -1;
		private string[]					m_leaderboardGIDList	            = new string[0];
		private int             			m_curAchievementGIDIndex            = -1;
		private string[]					m_achievementGIDList                = new string[0];
		#endregion
	}
}
