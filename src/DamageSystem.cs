/*
 * Dents a vehicle's meshes on impact, tracks engine and wheel damage, and eases the meshes back
 * toward their starting shape. Start snapshots the vertices of the chosen meshes. OnCollisionEnter
 * turns each hit into a 0–1 force for OnMeshForce, which wears the Drivetrain engine, marks wheels
 * harmed and pushes nearby vertices. Each Update counts harmed wheels to set the wheel-damage
 * threshold, checks for engine destruction, and while Repair is false moves vertices back toward
 * the snapshot; RepairCar resets wheels, engine and materials and clears Repair so that loop runs
 * again.
 */
using UnityEngine;

public class DamageSystem : MonoBehaviour
{
    /// <summary>
    /// A vertex closer than this to its snapshot position counts as restored; any vertex farther
    /// keeps the restore loop running another frame.
    /// </summary>
    private float RepairBounce = 0.002f;
    public float RepairSpeed = 2f;
    public float BreakGlassForce = 0.015f;
    public float CollisionMax = 15f;
	public float strengthEngine = 0.010f;
	public bool EngineDamage = false;
	public bool Repair = false;
	/// <summary>
	/// One snapshot per optionalMeshList entry, indexed in parallel with that array.
	/// </summary>
	private permaVertsColl[] originalMeshData;
    public Material MatOk;
    public Material MatDamage;
	public Transform newMatMesh;
	public GameObject LeftWheelCollider;
    public GameObject RightWheelCollider;
	public GameObject RLeftWheelCollider;
    public GameObject RRightWheelCollider;
	public Transform ParticleColl;
	public Transform DamageSmoke;
    public Transform WhellFL;
    public Transform WhellFR;
	public Transform WhellRL;
	public Transform WhellRR;
    public float wheelStrength;
    public float maxMoveDelta = 1f;
    public float maxCollisionStrength = 50f;
    public float impactDirManipulator = 0f;
    public float YforceDamp = 0.1f;
    public float demolutionRange = 0.5f;
    public MeshFilter[] optionalMeshList;
	public float CollisionCount = 0f;
	MeshFilter[] meshfilters;
    /// <summary>
    /// Squared so OnMeshForce can compare squared distances without square roots; a range of 0.5
    /// gives 0.25.
    /// </summary>
    private float sqrDemRange;
	// Inicializácia mesiacov na deforamciu
    private void LoadoriginalMeshData()//this code initializes the mesh vertices for repairing
	{
        originalMeshData = new permaVertsColl[optionalMeshList.Length]; // This is on start

        for (var i = 0; i < optionalMeshList.Length; i++)
        {
            // The vertices property hands back a new array, so later denting of the mesh leaves
            // this snapshot untouched.
            originalMeshData[i].permaVerts = optionalMeshList[i].mesh.vertices;
        }
    }
	//////Force Number Logging///////
	public float ForceNumber = 0f;
	///// Damaged Wheel achievment/////
	public GameObject Wheel1, Wheel2, Wheel3, Wheel4;
	[HideInInspector]
	public float Wheel_1, Wheel_2, Wheel_3, Wheel_4;
	[HideInInspector]
	public float AmountDWheels;
	///////// Wheel logic/////////
	void Update()
	{
		// Wheel flags refresh only on levels whose name contains "Free"; elsewhere they keep their
		// last values.
		if (Application.loadedLevelName.Contains("Free"))
		{
			if (Wheel1.GetComponent<Wheel>().Unharmed == false)
				Wheel_1 = 1f;
			else 
				Wheel_1 = 0f;
			if (Wheel2.GetComponent<Wheel>().Unharmed == false)
				Wheel_2 = 1f;
			else 
				Wheel_2 = 0f;
			if (Wheel3.GetComponent<Wheel>().Unharmed == false)
				Wheel_3 = 1f;
			else 
				Wheel_3 = 0f;
			if (Wheel4.GetComponent<Wheel>().Unharmed == false)
				Wheel_4 = 1f;
			else 
				Wheel_4 = 0f;
		}
		//function to count the bad wheels
		AmountDWheels = Wheel_1 + Wheel_2 + Wheel_3 + Wheel_4;
		
		// A lower wheelStrength lets smaller forces harm wheels: one harmed wheel gives 0.030,
		// three give 0.005, and four match no case, so the previous value stays. Outside Free
		// levels 50 is above any clamped force, so wheels are never harmed there.
		if (gameObject.name.Contains("Car"))
		{
			if (Application.loadedLevelName.Contains("Free")){
				if (AmountDWheels == 0f)
					wheelStrength = 0.050f;
				if (AmountDWheels == 1f)
					wheelStrength = 0.030f;
				if (AmountDWheels == 2f)
					wheelStrength = 0.010f;
				if (AmountDWheels == 3f)
					wheelStrength = 0.005f;
			}
			else wheelStrength = 50f;
		}
		//Destroy engine part
		if (EngineDamage)
		{
			// Destroyed runs every frame while Engine stays above 85, so its effects are reapplied
			// each frame.
			if (gameObject.GetComponent<Drivetrain>().Engine > 85.0f)
				Destroyed ();
		}

		if (Application.loadedLevelName.Contains("Free Level"))
		{
			//// Repair by pressing R
			if (Input.GetKeyDown (KeyCode.R) || Input.GetKeyDown("joystick button 19"))
		 		{RepairCar();}
		}
		//// start repairing car
		if (!Repair && RepairSpeed > 0)
		{
			// Assume the meshes are back in shape; any vertex still farther than RepairBounce
			// clears the flag so the next frame continues. Denting does not clear it, so dents
			// stay until RepairCar.
			Repair = true;
			for (int x = 0; x < optionalMeshList.Length; x++)
			{
				Vector3[] distortedMesh = optionalMeshList[x].mesh.vertices;
				
				if (originalMeshData == null)
				{
					LoadoriginalMeshData();
				}
				
				for (int i=0; i<distortedMesh.Length; i++)
				{
					// Each frame closes the fraction deltaTime*RepairSpeed of the remaining gap:
					// at 60 fps with speed 2, about 3.3%, so vertices approach the snapshot
					// gradually.
					distortedMesh[i] += (originalMeshData[x].permaVerts[i] - distortedMesh[i])*(Time.deltaTime*RepairSpeed);
					if ((originalMeshData[x].permaVerts[i] - distortedMesh[i]).magnitude >= RepairBounce) //not yet back in shape
					{
						Repair = false;
					}
				}
				optionalMeshList[x].mesh.vertices = distortedMesh;
				optionalMeshList[x].mesh.RecalculateNormals();
				optionalMeshList[x].mesh.RecalculateBounds();
			}
		}
	}
    /// <summary>
    /// Wheels are found by scene-wide name, not through the Whell fields; clearing Repair at the
    /// end restarts the restore loop in Update.
    /// </summary>
    public void RepairCar()
    {
		// show good mess
		newMatMesh.GetComponent<Renderer>().material = MatOk;//Change some material
		// Wheel repair
		GameObject.Find("WheelFR").GetComponent<Wheel>().Unharmed = true;
		GameObject.Find("WheelFL").GetComponent<Wheel>().Unharmed = true;
		GameObject.Find("WheelRL").GetComponent<Wheel>().Unharmed = true;
		GameObject.Find("WheelRR").GetComponent<Wheel>().Unharmed = true;
		
		//Engine repair
		CollisionCount = 0f;
		gameObject.GetComponent<Drivetrain>().Engine = 0f;
		gameObject.GetComponent<Drivetrain>().CanGO = true;
		//clear smoke
		DamageSmoke.GetComponent<ParticleSystem>().Stop();
		//GTR achievment
		if (gameObject.name.Contains("GTR"))
		{
			// Restores each model's full power and torque after collisions and Destroyed lowered
			// them.
			gameObject.GetComponent<Drivetrain>().maxPower = 728f;
			gameObject.GetComponent<Drivetrain>().maxTorque = 600f;
			gameObject.GetComponent<GTRAch>().AmountDWheels = 0f;
		}
		if (gameObject.name.Contains("Golf"))
		{
		gameObject.GetComponent<Drivetrain>().maxPower = 500f;//power
		gameObject.GetComponent<Drivetrain>().maxTorque = 540f;
		}
		if (gameObject.name.Contains("Audi_Car1"))
		{
		gameObject.GetComponent<Drivetrain>().maxPower = 550f;//power
		gameObject.GetComponent<Drivetrain>().maxTorque = 600f;
		}
	//////////////reset the state report:
		Repair = false;
	}
	
    public void Start()
    {
		// When optionalMeshList is empty this builds an empty snapshot; the else branch then swaps
		// in the child meshes and snapshots again.
		LoadoriginalMeshData();//load mesh data on start use
		
		if (optionalMeshList.Length > 0)
		{
			// Only the optional meshes are dented and restored; without them, every child mesh is.
			meshfilters = optionalMeshList;			
		}
		else
		{
			// Both fields share one array, so denting and restoring act on the same meshes.
			optionalMeshList = meshfilters = GetComponentsInChildren<MeshFilter>();
			LoadoriginalMeshData();
		}
		sqrDemRange = demolutionRange * demolutionRange;
    }

    public void OnCollisionEnter(Collision collision)
    {///Collision logic
		// Objects tagged Death cause no damage.
		if (collision.gameObject.tag != "Death"){
        Vector3 relativeVelocity = collision.relativeVelocity;
        relativeVelocity.y *= YforceDamp;

        Vector3 vdir = transform.position-collision.contacts[0].point;
        // Relative speed, with the vertical part scaled by YforceDamp, times the cosine between
        // the contact normal and the contact-to-centre direction. Speed 20, cosine 0.5 and
        // maxCollisionStrength 50 give 10/50 = 0.2; negative sums clamp to 0.
        float sum = relativeVelocity.magnitude * Vector3.Dot(collision.contacts[0].normal, vdir.normalized);

        OnMeshForce(collision.contacts[0].point,  Mathf.Clamp01(sum/maxCollisionStrength));
		}
    }

    /// <summary>
    /// Position travels in xyz and force in w.
    /// </summary>
    public void OnMeshForce(Vector4 originPosAndForce)
    {
        OnMeshForce((Vector3)originPosAndForce, originPosAndForce.w);
    }

    public void OnMeshForce(Vector3 originPos, float force)
    {
        force = Mathf.Clamp01(force);
		ForceNumber = force;
		//////Impact logic
		if (force > strengthEngine)
		{
			// Each hit above strengthEngine adds 3 to Engine and takes 10 from maxPower. From 0,
			// the 29th hit reaches 87, crossing the 85 limit Update checks; at 100 or more Engine
			// is pinned at 100 and CanGO turns false.
			if (gameObject.GetComponent<Drivetrain>().Engine < 100.0f)
			{
				Instantiate(ParticleColl, originPos, transform.rotation);//Sparks damage system//
				CollisionCount +=1;
				gameObject.GetComponent<Drivetrain>().maxPower -= 10f; //recalculates the power on engine health
				gameObject.GetComponent<Drivetrain>().Engine += 3f;//Engine Health impact
			}else{
					gameObject.GetComponent<Drivetrain>().Engine = 100f;
					gameObject.GetComponent<Drivetrain>().CanGO = false;
				}
		}
		// The material swaps only when both MatDamage and newMatMesh are assigned.
		if (force > BreakGlassForce && MatDamage && newMatMesh)
		{
		newMatMesh.GetComponent<Renderer>().material = MatDamage;//Change some material
		}
		//wheel damage
		if (force > wheelStrength && LeftWheelCollider.GetComponent<TriggerDetection>().TCollision)
		{
			// A wheel is harmed only if its trigger reports contact during this same hit.
			WhellFL.GetComponent<Wheel>().Unharmed = false;
		}
		if (force > wheelStrength && RightWheelCollider.GetComponent<TriggerDetection>().TCollision)
		{
			WhellFR.GetComponent<Wheel>().Unharmed = false;
		}
		if (force > wheelStrength && RLeftWheelCollider.GetComponent<TriggerDetection>().TCollision)
		{
			WhellRL.GetComponent<Wheel>().Unharmed = false;
		}
		if (force > wheelStrength && RRightWheelCollider.GetComponent<TriggerDetection>().TCollision)
		{
			WhellRR.GetComponent<Wheel>().Unharmed = false;
		}
		//car deform logic
        for (var x = 0; x < meshfilters.Length; x++)
        {
            Vector3[] vertices = meshfilters[x].mesh.vertices;
            for (var i = 0; i < vertices.Length; i++)
            {
                // Vertex positions are scaled by the root's localScale, then rotated and offset by
                // the mesh's own transform to estimate world position.
                Vector3 p = Vector3.Scale(vertices[i], transform.localScale);
                Vector3 vertexPos = meshfilters[x].transform.position + meshfilters[x].transform.rotation * p;
                Vector3 dir = vertexPos - originPos;
                Vector3 vdir = transform.position-vertexPos;
                // Flattened so the centre-ward push stays horizontal.
                vdir.y = 0f; // skip vertical

                if (dir.sqrMagnitude < sqrDemRange)//deform size
                {
                    // Falloff is linear in squared distance: with range 0.5, a vertex 0.25 away
                    // gives 0.0625/0.25 = 0.25, so it moves force*0.75*maxMoveDelta.
                    float dirScale = Mathf.Clamp01(dir.sqrMagnitude / sqrDemRange);
                    float move = force * (1f - dirScale) * maxMoveDelta;
                    // impactDirManipulator 0 pushes away from the impact point; 1 pushes toward
                    // the car's centre.
                    Vector3 newMoveDir = Vector3.Slerp(dir, vdir, impactDirManipulator).normalized * move;
                    // The inverse rotation turns the world offset into the mesh's local space.
                    vertices[i] += Quaternion.Inverse(transform.rotation) * newMoveDir;
                }
            }
            // Only bounds are recalculated here; normals update when the restore loop next writes
            // the mesh.
            meshfilters[x].mesh.vertices = vertices;

            //Assemble the mesh
            meshfilters[x].mesh.RecalculateBounds();
        }
    }
	private struct permaVertsColl {public Vector3[]permaVerts;}//Mesh deform struct collector data
	
	private void Destroyed()
	{
		if (gameObject.GetComponent<Drivetrain>().Engine > 85.0f)
		{
			// Starts smoke and caps power at 40 and torque at 70; a GTR also gets its Achieved
			// flag set.
			DamageSmoke.GetComponent<ParticleSystem>().Play();
			gameObject.GetComponent<Drivetrain>().maxPower = 40f;
			gameObject.GetComponent<Drivetrain>().maxTorque = 70f;
			if (gameObject.name.Contains("GTR"))
			{
			gameObject.GetComponent<GTRAch>().Achieved = true;
			}
		}
	}
}
