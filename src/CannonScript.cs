/*
 * Records which kinds of hit have happened. Each Set method raises one of seven private flags, and
 * nothing in this class lowers them again.
 */
using UnityEngine;

public class CannonScript : MonoBehaviour {

	private bool projHitLapillo;
	private bool hitGoodObject;
	private bool hitBadObject;
	private bool hitDoublePoint;
	private bool hitFrozen;
	private bool hitCleanCloud;
	private bool hitLife;

	public void SetProjHitLapillo(){
		projHitLapillo = true;
	}

	public void SetHitGoodObject(){
		hitGoodObject = true;
	}

	public void SetHitBadObject(){
		hitBadObject = true;
	}

	public void SetHitDoublePoint(){
		hitDoublePoint = true;
	}

	public void SetHitFrozen(){
		hitFrozen = true;
	}

	public void SetHitCleanCloud(){
		hitCleanCloud = true;
	}

	public void SetHitLife(){
		hitLife = true;
	}
}
