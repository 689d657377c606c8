/*
 * Holds the particle list and simulation time, and checks each particle as it is added.
 * CreateConfig fills the model with a lattice through Add, so every lattice point passes the same
 * checks. It then marks boundary particles and gives the two X ends opposite Y velocities.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace ClassLibrary1
{
    public class WorkingModel
    {
        public List<Particle> _particles = new List<Particle>();
        public double Time = Const.BeginT;
        public Particle[] Particles
        {
            get
            {
                // The array is new on each call, so adding to it does not change the model, but
                // the particles in it are shared.
                return _particles.ToArray();
            }
        }
        public void Add(Particle p) //добавление частиц
        {
            // Checks run in order: mass, spacing, diameter. The first failure throws and the
            // particle is not added.
            if (p.M < Const.MinMass)
                throw new Exception("Invalid Mass");
            foreach (var particle in _particles)
            {
                // Each new particle is compared with every existing one, so a point closer than
                // MinDist to any of them is rejected.
                if ((particle.R - p.R).norma() < Const.MinDist)
                    throw new Exception("Invalid Distanse");
            }
            if (p.D < Const.MinDist)
            {
                throw new Exception("Invalid Diameter");
            }
            _particles.Add(p);
        }
        public void CreateConfig()
        {
            int number_in_cicle = 0; //первая попавшаяся частица, не нулевая грань
            int n_cic = 0;
            // step = sqrt(2) a_0, about 1.414, is the cube edge. Points shifted half a step in two
            // coordinates form a face-centred cubic pattern whose nearest spacing is step/sqrt(2)
            // = a_0, where the force is zero.
            double step = Math.Sqrt(2) * Const.a_0, x_last = 0.0, y_last= 0.0, z_last= 0.0;//длина
            // With the default counts: 2 depths × 2 heights × 8 lengths = 32 corner points, then 2
            // × 1 × 7 = 14 below. The next loop adds 1 × 2 × 7 = 14 and 1 × 1 × 8 = 8, making 68
            // in all.
            for (int depth = 0; depth < (Const.numberPartWidth + 1) / 2; depth++) //заполнение гранных частиц
            {
                for (int height = 0; height < (Const.numberPartHeight+1) / 2; height++)
                {
                    for (int length = 0; length < Const.numberPartLength; length++)
                    {

                        Particle par = new Particle(length * step, height * step, depth * step);
                        x_last = length * step; y_last = height * step; z_last = depth * step; 
                        Add(par);
                        n_cic += 1;
                    }
                }
                for (int height = 0; height < (Const.numberPartHeight - 1) / 2; height++) //заполнение вторых угловых атомов
                {
                    for (int length = 0; length < Const.numberPartLength - 1; length++)
                    {
                        Particle par = new Particle((length + 0.5) * step, (height + 0.5) * step, depth * step);
                        Add(par);
                        number_in_cicle += 1;
                    }
                }
            }
            for (int depth = 0; depth < (Const.numberPartWidth - 1) / 2; depth++)
            {
                for (int height = 0; height < (Const.numberPartHeight + 1) / 2; height++) //заполнение нижних угловых атомов
                {
                    for (int length = 0; length < Const.numberPartLength - 1; length++)
                    {
                        Particle par = new Particle((length + 0.5) * step, height * step, (depth + 0.5) * step);
                        Add(par);
                        number_in_cicle += 1;
                    }
                }
                for (int height = 0; height < (Const.numberPartHeight - 1) / 2; height++)
                {
                    for (int length = 0; length < Const.numberPartLength; length++) //заполнение боковых угловых атомов
                    {
                        Particle par = new Particle(length * step, (height + 0.5) * step, (depth + 0.5) * step);
                        Add(par);
                        number_in_cicle += 1;
                    }
                }
            }
            
            foreach (var particle in Particles)
            {
                // Exact comparison holds because x_last, y_last and z_last come from the same
                // products used for the corner coordinates.
                if (particle.R.Z == 0 || particle.R.Z == z_last) particle.bound = true;
                if (particle.R.Y == 0 || particle.R.Y == y_last) particle.bound = true;
                if (particle.R.X == 0) particle.V.Y = 1.9;
                // With the defaults, five particles sit at X = 0 and five at X = x_last. So +1.9
                // and -1.9 sum to zero Y momentum for equal masses.
                if (particle.R.X == x_last) particle.V.Y = -1.9;                        //для баланск з-на сохр импульса
                if (particle.R.X == (x_last/2)) particle.R.X = x_last / 2;
                
                
            }
        }
    }
}
