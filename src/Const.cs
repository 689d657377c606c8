/*
 * Shared numeric settings: mass and spacing limits, particle defaults, the time step and start
 * time, the force length scale and energy, and lattice cell counts per axis.
 */
using System;

namespace ClassLibrary1
{
    public static class Const
    {
        public static readonly double MinMass = 0.001;
        public static readonly double MinDist = 0.001;
        public static readonly double DefaultMass = 1;
        public static readonly double DefaultDiameter = 0.5;


        public static readonly double DeltaT = 1;
        public static readonly double MaxTime = 10;

        public static readonly double k = 10.0;
        public static readonly double dt = 0.01;
        public static readonly double BeginT = 0;
        public static readonly int NumberIterraction = 10;
        public static readonly double a_0 = 1;
        /// <summary>
        /// Cutoff for the pair force, derived as twice a_0. With a_0 = 1, pairs 2 or more apart do
        /// not interact.
        /// </summary>
        public static readonly double a_cut = 2 * a_0;
        public static readonly double ConnectEnergy = 1;

        public static readonly double pi = Math.PI;

        public static readonly int numberPartLength = 8;
        public static readonly int numberPartHeight = 3;
        public static readonly int numberPartWidth = 3;
    }
}
