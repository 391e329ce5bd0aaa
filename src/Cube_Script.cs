/*
 * Moves a character to the point the user clicks. On start it builds the shared position texture
 * through TextureManager and gives the same texture and value range to the body, sword and shield
 * materials. Each frame a left click sets the NavMeshAgent's destination and raises the Walk
 * animator flag, and CheckAnimation lowers that flag once the agent arrives.
 */
using UnityEngine;

public class Cube_Script : MonoBehaviour {
	private NavMeshAgent agent;
	private Animator anim;

	public Transform Body;
	public Transform Sword;
	public Transform Shield;
	public Camera Cam3D;

	// Use this for initialization
	private void Start () {
		agent = GetComponent<NavMeshAgent>();
		anim = GetComponent<Animator>();
		
		// Initialize must run before the material setup below, because that setup reads the
		// texture and the range Initialize fills. It runs on every Start, so each instance reloads
		// the shared static data.
		TextureManager.Initialize();
		
		/////////////////////////////////////////BODY///////////////////////////////////////////////////////////
		Body.GetComponent<Renderer>().material.SetFloat("_minScale", TextureManager.fTexMinValueTxt / 100.0f);
		// Both range values reach the shader divided by 100; a loaded maximum of 250 arrives as
		// 2.5.
		Body.GetComponent<Renderer>().material.SetFloat("_maxScale", TextureManager.fTexMaxValueTxt / 100.0f);
		Body.GetComponent<Renderer>().material.SetTexture("_PosTex", TextureManager.texWorldPositionFromTxt);
		//////////////////////////////////////SWORD///////////////////////////////////////////////////////////
		Sword.GetComponent<Renderer>().material.SetFloat("_minScale", TextureManager.fTexMinValueTxt / 100.0f);
		Sword.GetComponent<Renderer>().material.SetFloat("_maxScale", TextureManager.fTexMaxValueTxt / 100.0f);
		Sword.GetComponent<Renderer>().material.SetTexture("_PosTex", TextureManager.texWorldPositionFromTxt);
		//////////////////////////////////////SHIELD///////////////////////////////////////////////////////////
		Shield.GetComponent<Renderer>().material.SetFloat("_minScale", TextureManager.fTexMinValueTxt / 100.0f);
		Shield.GetComponent<Renderer>().material.SetFloat("_maxScale", TextureManager.fTexMaxValueTxt / 100.0f);
		Shield.GetComponent<Renderer>().material.SetTexture("_PosTex", TextureManager.texWorldPositionFromTxt);
	}

	// Update is called once per frame
	void Update () {
		CheckAnimation();

		RaycastHit hit;
		// The ray is cast only on the frame the left button goes down and reaches 1000 units; a
		// click that hits no collider changes nothing.
		if (Input.GetMouseButtonDown(0) && Physics.Raycast(Cam3D.ScreenPointToRay(Input.mousePosition), out hit, 1000)) 
		{
			agent.destination = hit.point;
			anim.SetBool("Walk", true);
		}
	}

	/// <summary>
	/// A path that ends partial or invalid never clears Walk here.
	/// </summary>
	private void CheckAnimation()
	{
		if (!agent.pathPending)
		{
			float fDistance = agent.remainingDistance;
			// remainingDistance is Infinity while the agent cannot yet tell the distance; Walk is
			// cleared on a complete path once the agent is within its stopping distance.
			if (fDistance != Mathf.Infinity && agent.pathStatus == NavMeshPathStatus.PathComplete && agent.remainingDistance <= agent.stoppingDistance)
			{
				anim.SetBool("Walk", false);
			}
		}
	}
}
