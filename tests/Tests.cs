/*
 * Xunit tests that drive FogtoColor and MeshBoundScaler by sending lifecycle messages through the
 * stub engine, checking the rim colour taken from fog, the scaled mesh bounds and self-disabling
 * without a mesh.
 */
using UnityEngine;
using VacuumShaders.Inception;
using Xunit;

public class Tests
{
	static readonly Bounds Original = new(new Vector3(1, 1, 1), new Vector3(2, 4, 2));
	/// <summary>
	/// Original size 2,4,2 times scale 3 gives 6,12,6, and the centre is expected at zero rather
	/// than 3,3,3.
	/// </summary>
	static readonly Bounds Scaled = new(Vector3.zero, new Vector3(6, 12, 6));

	static MeshBoundScaler Scale(GameObject gameObject)
	{
		// Two Start and Update rounds must still end at size 6,12,6, so a repeated start is
		// expected not to scale again.
		var scaler = gameObject.AddComponent<MeshBoundScaler>();
		scaler.meshBoundScale = 3;
		// Start again, as on a scene load.
		foreach (var message in "Start Update Start Update".Split())
			gameObject.SendMessage(message);
		return scaler;
	}

	[Fact]
	public void RimColorTakesFogColor()
	{
		RenderSettings.fogColor = new Color(0.2f, 0.3f, 0.4f, 1);
		var gameObject = new GameObject("Fogged");
		var material = gameObject.AddComponent<Renderer>().sharedMaterial = new Material();
		gameObject.AddComponent<FogtoColor>();
		gameObject.SendMessage("OnEnable");
		Assert.Equal(RenderSettings.fogColor, material.GetColor("_RimColor"));
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void MeshFilterBoundsScale(bool isPlaying)
	{
		Application.isPlaying = isPlaying;
		var gameObject = new GameObject("Filtered");
		var asset = gameObject.AddComponent<MeshFilter>().sharedMesh = new Mesh(Original);
		Scale(gameObject);
		Assert.Equal(Scaled, gameObject.GetComponent<MeshFilter>().sharedMesh.bounds);
		// In play mode the shared asset is expected to keep its original bounds, and in edit mode
		// to change along with the filter's mesh.
		Assert.Equal(isPlaying ? Original : Scaled, asset.bounds);
	}

	[Fact]
	public void SkinnedMeshBoundsScale()
	{
		var gameObject = new GameObject("Skinned");
		var mesh = gameObject.AddComponent<SkinnedMeshRenderer>().sharedMesh = new Mesh(Original);
		Scale(gameObject);
		Assert.Equal(Scaled, mesh.bounds);
	}

	[Fact]
	public void ScalerWithoutMeshTurnsItselfOff()
	{
		var gameObject = new GameObject("Empty");
		gameObject.AddComponent<MeshFilter>();
		Assert.False(Scale(gameObject).enabled);
	}
}
