// Stand-in for the Appprix tournament service's plug-in: not its code. The service is not here:
// calls are printed, and the host raises the tournament status message (`tournament live|over`).
using System;
using UnityEngine;

namespace Appprix
{
	public class AppprixBinding
	{
		public static void PostScore(string score) { Debug.Log("Appprix: post score " + score); }
		public static void ShowTournaments() { Debug.Log("Appprix: show tournaments"); }
		public static void Pause(bool pause) { Debug.Log("Appprix: pause " + pause); }
	}

	public class AppprixManager
	{
		public static event Action<bool> tournamentStatusChanged;

		public static void OnTournamentStatus(bool live)
		{
			if (tournamentStatusChanged != null)
				tournamentStatusChanged(live);
		}
	}
}
