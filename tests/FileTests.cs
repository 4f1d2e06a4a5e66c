/*
 * Round-trips optimization tasks through files and checks what survives: a solved model written by
 * extension, the own text format plain and gzipped, the task format, LP, MPS, solution, branch
 * priority and parameter files. Each test builds data in one task, writes it to a unique name from
 * Temp, reads it into a fresh task of the same env, and compares names, sizes, solutions or
 * objective values. Error cases assert the result code of the thrown Error and that a failed read
 * leaves the target task as it was.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using evnerel.fusion;
using Xunit;

namespace evnerel.Tests
{
    public class FileTests
    {
        /// <summary>
        /// A Guid in the name keeps files of different tests and runs apart; no file is created
        /// here, so a Temp name never written stands for a missing file.
        /// </summary>
        static string Temp(string ext)
        {
            return Path.Combine(Path.GetTempPath(), "evnerel-file-" + Guid.NewGuid() + ext);
        }

        [Fact]
        public void ModelWriteTaskWritesByExtension()
        {
            // max x0 + 2 x1 + y  s.t.  c: x0 + x1 + y <= 4,  x in [0, 3],  y >= 1,  u in [1, 5] unused.
            // x1 earns most per unit of c: x1 = 3; y >= 1 takes the rest: x = (0, 3), y = 1, obj 7.
            string opf = Temp(".opf"), mps = Temp(".mps");
            using (Model m = new Model("wt"))
            {
                // Columns follow creation order: x takes 0 and 1, y takes 2 and the unused u takes
                // 3, which getvarname(3) checks, named u[0] as a one-element variable.
                Variable x = m.Variable("x", 2, Domain.InRange(0.0, 3.0));
                Variable y = m.Variable("y", Domain.GreaterThan(1.0));
                m.Variable("u", Domain.InRange(1.0, 5.0));
                m.Constraint("c", Expr.Add(Expr.Sum(x), y), Domain.LessThan(4.0));
                m.Objective(ObjectiveSense.Maximize, Expr.Add(Expr.Dot(new[] { 1.0, 2.0 }, x), y));
                m.Solve();
                // The extension chooses the format, so the same solved model is written once in
                // the own text format and once as MPS.
                m.WriteTask(opf);
                m.WriteTask(mps);
            }
            using (var env = new Env())
            {
                env.init();
                foreach (string file in new[] { opf, mps })
                    using (var task = new Task(env, 0, 0))
                    {
                        task.readdata(file);
                        File.Delete(file);
                        Assert.Equal(new[] { 4, 1 }, new[] { task.getnumvar(), task.getnumcon() });
                        Assert.Equal("u[0]", task.getvarname(3));
                        Assert.Equal("c[0]", task.getconname(0));
                        // The own format carries the solution along (WriteTask switches it on); the
                        // mps file is solved again.
                        if (file == mps)
                        {
                            Assert.Equal(0, task.solutiondef(soltype.bas));
                            task.optimize();
                        }
                        // xx covers all four columns, but only the first three are compared, keyed
                        // by name rather than by position.
                        double[] xx = new double[4];
                        task.getxx(soltype.bas, xx);
                        var level = new Dictionary<string, double>();
                        // Rounding to 7 decimals lets exact array equality absorb solver
                        // tolerance.
                        for (int j = 0; j < 3; j++) level[task.getvarname(j)] = Math.Round(xx[j], 7);
                        Assert.Equal(new[] { 0.0, 3.0, 1.0 }, new[] { level["x[0]"], level["x[1]"], level["y[0]"] });
                        double obj;
                        task.getprimalobj(soltype.bas, out obj);
                        Assert.Equal(7.0, obj, 1e-7);
                    }
            }
        }

        [Fact]
        public void OwnFormatReadsBackTheWholeTask()
        {
            string f1 = Temp(".opf"), f2 = Temp(".opf.gz"), tf = Temp(".task");
            using (var env = new Env())
            using (var a = new Task(env, 0, 0))
            using (var b = new Task(env, 0, 0))
            {
                env.init();
                a.appendvars(3);
                a.appendcons(2);
                // Quotes and a backslash exercise escaping in the own format; the name must read
                // back unchanged.
                a.putvarname(0, "a \"q\" \\b");
                a.putbound(accmode.var, 0, boundkey.lo, 1.0, 0.0);
                a.putbound(accmode.var, 1, boundkey.ra, 0.0, 2.0);
                a.putbound(accmode.var, 2, boundkey.fr, 0.0, 0.0);
                a.putbound(accmode.con, 0, boundkey.up, 0.0, 2.0);
                a.putaijlist(new[] { 0, 0, 1, 1 }, new[] { 0, 1, 1, 2 }, new[] { 1.0, 1.0, 1.0, -1.0 });
                a.putclist(new[] { 0, 1, 2 }, new[] { 1.0, 2.0, 3.0 });
                a.putcfix(0.5);
                a.putvartype(1, variabletype.type_int);
                a.putvarbranchorder(1, 5, branchdir.up);
                // One quadratic cone is appended and named k so that its name also makes the round
                // trip.
                a.appendconesseq(new[] { conetype.quad }, new[] { 0.0 }, new[] { 2 }, 1);
                a.putconename(0, "k");
                a.appendbarvars(new[] { 2 });
                // e is the index of the 2x2 identity matrix, used as the objective's matrix
                // (giving trace X) and as 2I in row 1.
                long e = a.appendsparsesymmat(2, new[] { 0, 1 }, new[] { 0, 1 }, new[] { 1.0, 1.0 });
                a.putbarcj(0, new[] { e }, new[] { 1.0 });
                a.putbaraij(1, 0, new[] { e }, new[] { 2.0 });
                a.putqobjij(0, 0, 2.0);
                a.putqconk(1, new[] { 2 }, new[] { 2 }, new[] { 1.0 });
                // Without this switch writedata leaves the solution out of the file, as the second
                // half of the test shows.
                a.putintparam(iparam.opf_write_solutions, onoffkey.on);
                var sk = new[] { stakey.bas, stakey.bas, stakey.bas };
                double[] z = { 0, 0, 0 };
                a.putsolution(soltype.itr, sk, sk, new[] { stakey.bas }, new[] { 3.0, 0.0 }, new[] { 0.0, 3.0, 0.5 }, z, z, z, z, z, z);
                a.putbarxj(soltype.itr, 0, new[] { 1.0, 0.0, 3.0 });     // X = [1 0; 0 3], packed lower
                // Read back, b writes (gzipped by the name) what a wrote.
                a.writedata(f1);
                b.readdata(f1);
                b.writedata(f2);
                // The decompressed gzip text must equal the first file exactly, so reading and
                // rewriting the own format loses nothing.
                using (var gz = new GZipStream(File.OpenRead(f2), CompressionMode.Decompress))
                    Assert.Equal(File.ReadAllText(f1), new StreamReader(gz).ReadToEnd());

                Assert.Equal(new[] { "a \"q\" \\b", "k" }, new[] { b.getvarname(0), b.getconename(0) });
                // x = (0, 3, 0.5), trace X = 4: obj 0.5 + (2/2) 0^2 + (0 + 6 + 1.5) + 4 = 12.
                double obj;
                b.getprimalobj(soltype.itr, out obj);
                Assert.Equal(12.0, obj);
                // Row 0 (xc 3) is 1 over its bound 2; row 1 (xc 0) has activity
                // x1 - x2 + x2^2/2 + <2I, X> = 3 - 0.5 + 0.125 + 8 = 10.625.
                double[] viol = new double[2];
                b.getpviolcon(soltype.itr, new[] { 0, 1 }, viol);
                Assert.Equal(new[] { 1.0, 10.625 }, viol);

                // writetask keeps the solutions, writedata only when asked.
                a.putintparam(iparam.opf_write_solutions, onoffkey.off);
                a.writedata(f1);
                b.readdata(f1);
                // After reading a file written without solutions, b has no interior solution
                // defined, although its previous read gave it one.
                Assert.Equal(0, b.solutiondef(soltype.itr));
                a.writetask(tf);
                // The task format keeps the solution even with opf_write_solutions off, so the
                // objective of 12 comes back.
                b.readtask(tf);
                b.getprimalobj(soltype.itr, out obj);
                Assert.Equal(12.0, obj);
            }
            foreach (string f in new[] { f1, f2, tf }) File.Delete(f);
        }

        [Fact]
        public void LpAndMpsReadBackTheLinearProblem()
        {
            // max x0 + 2 x1 + 0.5  s.t.  r0: 1 <= x0 + x1 <= 3,  r1: x1 - x0 <= 0.5,  x0 in [0, 10],
            // x1 >= 0 integer. r0 and r1 give x1 <= 1.75, so x1 = 1, x0 = 2: obj 2 + 2 + 0.5 = 4.5.
            // Minimized, r0's lower side binds with the cheaper x0: x = (1, 0), obj 1.5.
            using (var env = new Env())
            using (var a = new Task(env, 0, 0))
            {
                env.init();
                a.appendvars(2);
                a.appendcons(2);
                // Names are set so the checks after reading show both formats carry variable and
                // row names.
                for (int k = 0; k < 2; k++)
                {
                    a.putvarname(k, "x" + k);
                    a.putconname(k, "r" + k);
                }
                a.putbound(accmode.var, 0, boundkey.ra, 0.0, 10.0);
                a.putbound(accmode.var, 1, boundkey.lo, 0.0, 0.0);
                a.putbound(accmode.con, 0, boundkey.ra, 1.0, 3.0);
                a.putbound(accmode.con, 1, boundkey.up, 0.0, 0.5);
                a.putaijlist(new[] { 0, 0, 1, 1 }, new[] { 0, 1, 0, 1 }, new[] { 1.0, 1.0, -1.0, 1.0 });
                a.putclist(new[] { 0, 1 }, new[] { 1.0, 2.0 });
                a.putcfix(0.5);
                a.putobjsense(objsense.maximize);
                a.putvartype(1, variabletype.type_int);
                // Each format gets a fresh task b, so nothing from the previous round remains.
                foreach (string ext in new[] { ".lp", ".mps" })
                    using (var b = new Task(env, 0, 0))
                    {
                        string f = Temp(ext);
                        a.writedata(f);
                        b.readdata(f);
                        File.Delete(f);
                        Assert.Equal(new[] { "x1", "r0" }, new[] { b.getvarname(1), b.getconname(0) });
                        double obj;
                        double[] xx = new double[2];
                        b.optimize();
                        // x1 is integer, so the result is read from the integer solution type.
                        b.getxx(soltype.itg, xx);
                        Assert.Equal(new[] { 2.0, 1.0 }, Array.ConvertAll(xx, v => Math.Round(v, 7)));
                        b.getprimalobj(soltype.itg, out obj);
                        Assert.Equal(4.5, obj, 1e-7);
                        // Only the sense changes on the task already read; the same constraints
                        // then give the minimum of 1.5.
                        b.putobjsense(objsense.minimize);
                        b.optimize();
                        b.getprimalobj(soltype.itg, out obj);
                        Assert.Equal(1.5, obj, 1e-7);
                    }

                // More than GLPK holds goes in the own format, read back whole: no constraints
                // (GLPK's lp writer leaves all out then, its mps writer aborts) or a cone.
                string lp = Temp(".lp"), mps = Temp(".mps");
                using (var n = new Task(env, 0, 0))
                {
                    n.appendvars(2);
                    n.writedata(mps);
                }
                // The cone is added to a only after the round trips above, so those covered the
                // purely linear problem.
                a.appendconesseq(new[] { conetype.quad }, new[] { 0.0 }, new[] { 2 }, 0);
                a.writedata(lp);
                using (var b = new Task(env, 0, 0))
                {
                    b.readdata(mps);
                    Assert.Equal(new[] { 2, 0 }, new[] { b.getnumvar(), b.getnumcon() });
                    // Reading the LP file into the same b after the MPS one yields the cone count
                    // of the later file.
                    b.readdata(lp);
                    Assert.Equal(1, b.getnumcone());
                }
                File.Delete(mps);
                File.Delete(lp);
            }
        }

        [Fact]
        public void ReadDataErrorsLeaveTheTask()
        {
            string mps = Temp(".mps"), dat = Temp(".dat"), opf = Temp(".opf"), lp = Temp(".lp");
            using (var env = new Env())
            using (var a = new Task(env, 0, 0))
            using (var b = new Task(env, 0, 0))
            {
                env.init();
                a.appendvars(2);
                a.appendcons(1);
                a.putbound(accmode.con, 0, boundkey.up, 0.0, 1.0);
                a.putvarname(1, "v");
                a.writedata(mps);
                // Renaming to .dat hides the format from the extension, so only the explicit
                // format code can read it.
                File.Move(mps, dat);
                // readdataformat reads by the format code, not by the name.
                b.readdataformat(dat, dataformat.mps, compresstype.none);
                Assert.Equal("v", b.getvarname(1));

                // Runs an action that must throw Error and returns its result code, keeping each
                // check on one line.
                Func<Action, rescode> code = f => Assert.Throws<Error>(() => f()).Code;
                File.WriteAllText(opf, "var \"x\" lo 0\n");
                // The objective ends after a dangling +, so the LP text is incomplete.
                File.WriteAllText(lp, "maximize\n obj: x +\n");
                Assert.Equal(rescode.err_file_read, code(() => b.readdata(dat)));      // .dat: the own format
                Assert.Equal(rescode.err_opf_format, code(() => b.readdata(opf)));
                Assert.Equal(rescode.err_lp_format, code(() => b.readdata(lp)));
                // A fresh Temp name was never written, so opening fails.
                Assert.Equal(rescode.err_file_open, code(() => b.readdata(Temp(".opf"))));
                Assert.Equal(rescode.err_invalid_format_type, code(() => b.readdataformat(dat, dataformat.xml, compresstype.none)));
                Assert.Equal(rescode.err_invalid_compression, code(() => b.readdataformat(dat, dataformat.mps, 3)));
                // After all six failures b still holds the two variables, one row and the name
                // from the successful format read.
                Assert.Equal(new[] { 2, 1 }, new[] { b.getnumvar(), b.getnumcon() });
                Assert.Equal("v", b.getvarname(1));
            }
            foreach (string f in new[] { dat, opf, lp }) File.Delete(f);
        }

        [Fact]
        public void SolutionAndBranchPriorityFilesReadBack()
        {
            string f = Temp(".sol"), g = Temp(".ord");
            using (var env = new Env())
            using (var a = new Task(env, 0, 0))
            using (var b = new Task(env, 0, 0))
            using (var c = new Task(env, 0, 0))
            {
                env.init();
                foreach (Task t in new[] { a, b, c })
                {
                    // c gets three variables against the file's two, for the size mismatch checked
                    // below.
                    t.appendvars(t == c ? 3 : 2);
                    t.appendcons(1);
                }
                // After the three key arrays come xc 4, xx (4, 0), y 3, slc 0, suc 3, slx (0, 1),
                // then zero sux and snx; the checks read back xc, xx, y, suc and slx[1].
                a.putsolution(soltype.bas, new[] { stakey.upr }, new[] { stakey.bas, stakey.low }, new stakey[0],
                    new[] { 4.0 }, new[] { 4.0, 0.0 }, new[] { 3.0 }, new[] { 0.0 }, new[] { 3.0 },
                    new[] { 0.0, 1.0 }, new[] { 0.0, 0.0 }, new[] { 0.0, 0.0 });
                a.writesolution(soltype.bas, f);
                // Written as basic and read as interior, so the file's solution is not tied to the
                // type it was written from.
                b.readsolution(soltype.itr, f);
                prosta ps;
                solsta ss;
                stakey[] skc = new stakey[1], skx = new stakey[2];
                double[] xc = new double[1], y = new double[1], suc = new double[1], xx = new double[2], slx = new double[2];
                b.getsolution(soltype.itr, out ps, out ss, skc, skx, new stakey[0],
                    xc, xx, y, new double[1], suc, slx, new double[2], new double[2]);
                Assert.Equal(new[] { stakey.upr, stakey.bas, stakey.low }, new[] { skc[0], skx[0], skx[1] });
                Assert.Equal(new[] { 4.0, 4.0, 0.0, 3.0, 3.0, 1.0 }, new[] { xc[0], xx[0], xx[1], y[0], suc[0], slx[1] });
                Func<Action, rescode> code = act => Assert.Throws<Error>(() => act()).Code;
                // a has no integer solution, so writing one fails.
                Assert.Equal(rescode.err_undef_solution, code(() => a.writesolution(soltype.itg, f)));
                // A solution of a task of other sizes is refused and none is set.
                Assert.Equal(rescode.err_file_read, code(() => c.readsolution(soltype.itr, f)));
                Assert.Equal(0, c.solutiondef(soltype.itr));

                a.putvarbranchorder(0, 3, branchdir.down);
                a.putvarbranchorder(1, 7, branchdir.up);
                // b's own setting for variable 1 is overwritten by the file's priority 7 and
                // direction up.
                b.putvarbranchorder(1, 1, branchdir.free);
                a.writebranchpriorities(g);
                b.readbranchpriorities(g);
                Assert.Equal(new[] { 3, branchdir.down, 7, branchdir.up },
                    new[] { b.getvarbranchpri(0), b.getvarbranchdir(0), b.getvarbranchpri(1), b.getvarbranchdir(1) });
                // A bad line (variable 2 of 2) fails the whole file: no priority changes.
                b.putvarbranchorder(0, 1, branchdir.free);
                File.AppendAllText(g, "2 1 up\n");
                Assert.Equal(rescode.err_file_read, code(() => b.readbranchpriorities(g)));
                Assert.Equal(1, b.getvarbranchpri(0));
            }
            File.Delete(f);
            File.Delete(g);
        }

        [Fact]
        public void ParameterFileReadsBack()
        {
            string f = Temp(".par"), g = Temp(".par");
            using (var env = new Env())
            using (var a = new Task(env, 0, 0))
            using (var b = new Task(env, 0, 0))
            {
                env.init();
                a.putintparam(iparam.opf_write_solutions, onoffkey.on);
                // A double parameter is set by its text name rather than by enum.
                a.putnadouparam("MSK_DPAR_OPTIMIZER_MAX_TIME", 100.5);
                a.putstrparam(sparam.stat_name, "a \"b\" c");
                // No file name: the one in param_write_file_name, itself among the parameters.
                a.putstrparam(sparam.param_write_file_name, f);
                a.writeparamfile(null);

                // b has these four and its own param_read_file_name.
                b.putstrparam(sparam.param_read_file_name, f);
                // With no argument, the file comes from param_read_file_name.
                b.readparamfile();
                b.writeparamfile(g);
                // Every line a wrote appears among b's lines, so b read all four settings; b may
                // write more, such as its read file name.
                Assert.Subset(new HashSet<string>(File.ReadAllLines(g)), new HashSet<string>(File.ReadAllLines(f)));

                // A bad line fails the whole file: no parameter changes.
                File.AppendAllText(f, "MSK_IPAR_OPF_WRITE_SOLUTIONS MSK_ONOFFKEY_OFF\nMSK_IPAR_NO_SUCH_THING 1\n");
                Func<Action, rescode> code = act => Assert.Throws<Error>(() => act()).Code;
                Assert.Equal(rescode.err_param_name, code(() => b.readparamfile()));
                b.writeparamfile(f);
                // Equal to g, so the failed read left b's parameters as they were.
                Assert.Equal(File.ReadAllText(g), File.ReadAllText(f));

                b.putstrparam(sparam.param_read_file_name, Temp(".par"));
                Assert.Equal(rescode.err_file_open, code(() => b.readparamfile()));
                // An empty name is refused as invalid rather than tried as a file.
                b.putstrparam(sparam.param_read_file_name, "");
                Assert.Equal(rescode.err_invalid_file_name, code(() => b.readparamfile()));
            }
            File.Delete(f);
            File.Delete(g);
        }
    }
}
