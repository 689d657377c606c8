/*
 * xUnit tests that check the simulation library through its public behaviour: vector arithmetic,
 * the checks in WorkingModel.Add, the lattice built by CreateConfig, one Integrator step with pair
 * forces, copying a stepped state with UpdateConfiguration, and the text that Output writes. Each
 * test builds its own WorkingModel and Integrator. The only state the tests share is the current
 * culture, which the file test changes and then restores.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace ClassLibrary1.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// Recomputes the expected pair-force factor. With np = a_0/r it is ConnectEnergy·(np^14 −
        /// np^8)/a_0², and multiplying it by a separation component gives that force component. At
        /// r = a_0 the two powers cancel, so the factor is zero.
        /// </summary>
        private static double Coefficient(double r)
        {
            double np = Const.a_0 / r;
            return Const.ConnectEnergy * (Math.Pow(np, 14) - Math.Pow(np, 8)) * Math.Pow(Const.a_0, -2);
        }

        [Fact]
        public void VectorAlgebra()
        {
            Vector3D a = new Vector3D(1, 2, 3), b = new Vector3D(4, -5, 6);
            Vector3D sum = a + b, diff = a - b, left = 2 * a, right = a * 3, div = b / 2;
            Assert.Equal((5.0, -3.0, 9.0), (sum.X, sum.Y, sum.Z));
            Assert.Equal((-3.0, 7.0, -3.0), (diff.X, diff.Y, diff.Z));
            // Dot product: 1·4 + 2·(−5) + 3·6 = 12.
            Assert.Equal(12.0, a * b);
            Assert.Equal((2.0, 4.0, 6.0), (left.X, left.Y, left.Z));
            Assert.Equal((3.0, 6.0, 9.0), (right.X, right.Y, right.Z));
            Assert.Equal((2.0, -2.5, 3.0), (div.X, div.Y, div.Z));
            Assert.Equal(5.0, new Vector3D(3, 0, 4).norma());
        }

        [Fact]
        public void AddTakesValidParticlesAndRefusesInvalidOnes()
        {
            WorkingModel model = new WorkingModel();
            model.Add(new Particle(0, 0, 0));
            // This particle is 2·MinDist from the first, so it passes the distance check. The
            // later particle at MinDist/2 fails it.
            model.Add(new Particle(0, 0, 2 * Const.MinDist));
            Particle light = new Particle(5, 0, 0) { M = Const.MinMass / 2 };
            Particle small = new Particle(5, 0, 0) { D = Const.MinDist / 2 };
            Assert.Equal("Invalid Mass", Assert.Throws<Exception>(() => model.Add(light)).Message);
            Assert.Equal("Invalid Distanse", Assert.Throws<Exception>(() => model.Add(new Particle(0, 0, Const.MinDist / 2))).Message);
            Assert.Equal("Invalid Diameter", Assert.Throws<Exception>(() => model.Add(small)).Message);
            // Each refused particle leaves the model unchanged, so only the first two remain.
            Assert.Equal(2, model.Particles.Length);
        }

        [Fact]
        public void CreateConfigFillsLattice()
        {
            WorkingModel model = new WorkingModel();
            model.CreateConfig();
            Particle[] particles = model.Particles;
            Assert.Equal(68, particles.Length);

            // Finds the smallest separation over every unordered pair, which must equal a_0 to
            // nine decimals.
            double nearest = particles.SelectMany((p, i) => particles.Skip(i + 1).Select(q => (p.R - q.R).norma())).Min();
            Assert.Equal(Const.a_0, nearest, 9);

            // The checked coordinates are spaced by step = √2·a_0. A particle is expected to be
            // bound when its Y or Z is 0 or step. Particles at X = 0 start with V.Y = +1.9, those
            // at X = 7·step start with V.Y = −1.9, and all others have zero.
            double step = Math.Sqrt(2) * Const.a_0;
            foreach (var p in particles)
            {
                bool face = p.R.Y == 0 || p.R.Y == step || p.R.Z == 0 || p.R.Z == step;
                Assert.Equal(face, p.bound);
                Assert.Equal(p.R.X == 0 ? 1.9 : p.R.X == 7 * step ? -1.9 : 0, p.V.Y);
            }
        }

        [Fact]
        public void CreatorPairRestsAtEquilibrium()
        {
            WorkingModel model = new Creator().Create();
            Integrator integrator = new Integrator();
            integrator.Step(model);
            Assert.Equal(0.0, model.Particles[0].R.Z);
            Assert.Equal(1.0, model.Particles[1].R.Z);
            Assert.Equal(Const.dt, integrator.GetTime(model));
        }

        [Fact]
        public void StepAppliesPairForcesWithinCutoff()
        {
            WorkingModel model = new WorkingModel();
            model.Add(new Particle(0, 0, 0));
            model.Add(new Particle(0, 0, 1.5));   // attracted by particle 0
            model.Add(new Particle(0, 0, 10));    // beyond a_cut of everyone
            model.Add(new Particle(10, 0, 0));    // image of particle 0
            model.Add(new Particle(20, 0, 0));
            model.Add(new Particle(20, 0, 0.9));  // repelled by particle 4
            Particle[] p = model.Particles;
            // With number_image_X set to 3 on particle 0, particle 3 is expected to end the step
            // with the same V.Z as particle 0.
            p[0].number_image_X = 3;
            Integrator integrator = new Integrator();

            integrator.Step(model);

            // This is the expected velocity of particle 1 after one step from rest: the factor at
            // r = 1.5, times the 1.5 separation, times dt, divided by the default mass. The
            // particle must then move by v·dt, and particle 0 must get −v.
            double v = Coefficient(1.5) * 1.5 * Const.dt / Const.DefaultMass;
            Assert.Equal(v, p[1].V.Z, 12);
            Assert.Equal(1.5 + v * Const.dt, p[1].R.Z, 12);
            Assert.Equal(-v, p[0].V.Z, 12);
            // A negative v means particle 1 moves toward particle 0, so the pair attracts at 1.5.
            Assert.True(v < 0);
            Assert.Equal(p[0].V.Z, p[3].V.Z);
            Assert.Equal((0.0, 10.0), (p[2].V.Z, p[2].R.Z));
            // At 0.9 the pair repels, pushing particle 5 up and particle 4 down.
            Assert.True(p[5].V.Z > 0 && p[4].V.Z < 0);
            // Forces are expected to read zero on every particle after the step.
            Assert.All(p, q => Assert.Equal(0.0, q.F.norma()));

            integrator.Step(model);
            Assert.Equal(2 * Const.dt, integrator.GetTime(model), 12);
        }

        [Fact]
        public void UpdateConfigurationCopiesSteppedModel()
        {
            WorkingModel stepped = new WorkingModel();
            stepped.Add(new Particle(0, 0, 0));
            stepped.Add(new Particle(0, 0, 1.5));
            WorkingModel copy = new Creator().Create();
            Integrator integrator = new Integrator();

            integrator.Step(stepped);
            // The test expects copy to receive the positions and velocities of the model stepped
            // last, not its own starting values.
            integrator.UpdateConfiguration(copy);

            for (int i = 0; i < 2; i++)
            {
                Assert.Equal(stepped.Particles[i].R.Z, copy.Particles[i].R.Z);
                Assert.Equal(stepped.Particles[i].V.Z, copy.Particles[i].V.Z);
            }
            Assert.NotEqual(1.5, copy.Particles[1].R.Z);
        }

        [Fact]
        public void SaveCurrentConfigurationWritesPointsUnderCommaCulture()
        {
            WorkingModel model = new WorkingModel();
            Particle moving = new Particle(0.5, -1.25, 2);
            moving.V.Z = 0.75;
            model.Add(moving);
            model.Add(new Particle(0, 0, 0));
            string path = Path.GetTempFileName();
            CultureInfo culture = CultureInfo.CurrentCulture;
            try
            {
                // Both cultures format decimals with a comma. The expected text still uses points,
                // plain minus signs and CRLF line ends. It has a count line, a fixed second line,
                // then rows of C, X, Y, Z and V.Z.
                foreach (string name in new[] { "de-DE", "sv-SE" })   // sv-SE writes a Unicode minus
                {
                    CultureInfo.CurrentCulture = new CultureInfo(name);
                    new Output(path).SaveCurrentConfiguration(model, path);
                    Assert.Equal("2\r\nasdasd \r\nC  0.5  -1.25  2  0.75\r\nC  0  0  0  0\r\n", File.ReadAllText(path));
                }
            }
            finally
            {
                // This runs even when an assertion fails, so later tests see the original culture
                // and no temp file is left behind.
                CultureInfo.CurrentCulture = culture;
                File.Delete(path);
            }
        }
    }
}
