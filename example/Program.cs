/*
 * Builds one object with a material, a mesh and both scripts, sets fog colour and a bound scale of
 * 3, sends OnEnable, Start and Update by hand, then prints rim colour and bounds.
 */
using UnityEngine;
using VacuumShaders.Inception;

RenderSettings.fogColor = new Color(0.5f, 0.6f, 0.7f, 1);
var cube = new GameObject("Cube");
cube.AddComponent<Renderer>().sharedMaterial = new Material();
cube.AddComponent<MeshFilter>().sharedMesh = new Mesh(new Bounds(new Vector3(1, 1, 1), new Vector3(2, 4, 2)));
cube.AddComponent<FogtoColor>();
cube.AddComponent<MeshBoundScaler>().meshBoundScale = 3;
foreach (var message in "OnEnable Start Update".Split())
	cube.SendMessage(message);
Console.WriteLine("_RimColor: " + cube.GetComponent<Renderer>().sharedMaterial.GetColor("_RimColor"));
Console.WriteLine("mesh bounds: " + cube.GetComponent<MeshFilter>().sharedMesh.bounds);
