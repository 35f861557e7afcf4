/*
 * Holds the game state that the blender and jug handlers share as static fields; string flags are
 * compared by exact text, so "YES" and "Yes" differ.
 */
using UnityEngine;
using UnityEngine.Advertisements; 
using System;//this is for static variables
public class GenerlClass{
	public static string Level=string.Empty;
	public static string juicecomplete="NO";
	public static string juiceready="NO";
	public static string thoughtbubble;
	public static string thoughtdestroy="NO";
	public static string jugcap="Close";
	public static int count=1;
	public static string completelevel2="NO";
	public static string completelevel3="NO";
	public static string completelevel4="NO";
	
}
