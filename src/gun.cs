/*
 * Serializable plain data holder for nine public integer fields, without behavior.
 */
using System;
[Serializable]
public class gun
{
	public int lv1;
	public int lv2;
	public int lv3;
	public int upgradelv1;
	public int upgradelv2;
	public int upgradelv3;
	public int Uplv1;
	public int Uplv2;
	public int Uplv3;
}
