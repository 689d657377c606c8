using System;
using ClassLibrary1;

// Fills the lattice, steps it up to Const.MaxTime and writes the last frame as XYZ to args[0].
WorkingModel model = new WorkingModel();
model.CreateConfig();
Integrator integrator = new Integrator();
while (integrator.GetTime(model) < Const.MaxTime)
    integrator.Step(model);
new Output(args[0]).SaveCurrentConfiguration(model, args[0]);
Console.WriteLine(model.Particles.Length + " particles, time " + integrator.GetTime(model));
