using UnityEngine;

namespace VacuumShaders.Inception
{
    /// <summary>
    ///  This script scales the bounds of the object's mesh by a given factor
    /// </summary>
    [ExecuteInEditMode]
    [AddComponentMenu("VacuumShaders/Inception/Mesh Bound Scaler")]
    public class MeshBoundScaler : MonoBehaviour
	{
		public float meshBoundScale = 1;

		float currentMeshBoundScale;

		Vector3 newMeshBoundSize;
		Vector3 origMeshBoundSize;

		SkinnedMeshRenderer skinnedMeshRenderer;
		MeshFilter meshFilter;

		bool bIsSkinned;

        /// <summary>
        ///  Applies the bound scale to the mesh whenever it changes
        /// </summary>
        void Update()
		{
			if (currentMeshBoundScale != meshBoundScale)
			{
				currentMeshBoundScale = meshBoundScale;
	
				//if skinned
				if( bIsSkinned)
				{
					skinnedMeshRenderer.sharedMesh.bounds = new Bounds( Vector3.zero, origMeshBoundSize * meshBoundScale );
				}
				else  //non skinned
				{
					// Bounds are re-centred at the origin; size (2,4,2) at scale 3 becomes
					// (6,12,6).
					newMeshBoundSize = origMeshBoundSize * meshBoundScale;

					// At run time .mesh gives this object its own copy, leaving the shared asset
					// untouched; in the editor the shared mesh itself changes.
					if(Application.isPlaying)
						meshFilter.mesh.bounds = new Bounds( Vector3.zero, newMeshBoundSize);
					else 
						meshFilter.sharedMesh.bounds = new Bounds( Vector3.zero, newMeshBoundSize);
				}
			}
		}

        /// <summary>
        /// Initialize variables and check for mesh renderer if its mesh filter or skinned mesh renderer
        /// </summary>
        void Start()
		{
			meshFilter = GetComponent<MeshFilter>();
			skinnedMeshRenderer = GetComponent<SkinnedMeshRenderer>();

			if(meshFilter != null && meshFilter.sharedMesh != null)
			{
				bIsSkinned = false;
				meshFilter.sharedMesh.RecalculateBounds();
				origMeshBoundSize = meshFilter.sharedMesh.bounds.size;
			}
			else if( skinnedMeshRenderer != null && skinnedMeshRenderer.sharedMesh != null )
			{
				bIsSkinned = true;
				skinnedMeshRenderer.sharedMesh.RecalculateBounds();
				origMeshBoundSize = skinnedMeshRenderer.sharedMesh.bounds.size;
			}
			else
			{
				Debug.LogWarning( "Inception: " + gameObject.name + " has no mesh.");
				// Disabling stops Update from reaching a missing mesh.
				this.enabled = false;
			}
	
			// The given scale applies on the first Update; a scale of 1 keeps the original
			// bounds.
			currentMeshBoundScale = 1;
		}
	}
}
