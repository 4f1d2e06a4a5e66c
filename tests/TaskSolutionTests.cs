/*
 * Runs the Task solution API end to end. Tests build small linear, semidefinite, conic and integer
 * models whose optima are worked out by hand in the comments, optimize them, and check that full
 * vectors, slices, single items, objective and violation queries all agree with those numbers.
 * Other tests write solutions in with the put methods and read them back, send summaries and
 * statistics to streams and a file, extract an infeasible subproblem, and hook progress and
 * response callbacks. Each test builds its Task inside nested using blocks and calls env.init()
 * before optimizing. Failures surface as Error carrying a rescode, or ArrayLengthException for
 * wrong-sized arrays.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace evnerel.Tests
{
    public class TaskSolutionTests
    {
        /// <summary>
        /// max 3 x0 + 2 x1  s.t.  c0: x0 + x1 <= 4,  c1: x0 + 3 x1 <= 7,  0 <= x0 <= 3,  x1 >= 0.
        /// </summary>
        static Task SmallLp(Env env)
        {
            var task = new Task(env, 0, 0);
            // Rows and columns must exist before any coefficient or bound refers to them; putaij
            // on row 5 of a two-constraint task throws in the callback test.
            task.appendvars(2);
            task.appendcons(2);
            // Triplets (row, column, value): (0,0)=1, (0,1)=1, (1,0)=1, (1,1)=3 give c0: x0 + x1
            // and c1: x0 + 3 x1.
            task.putaijlist(new[] { 0, 0, 1, 1 }, new[] { 0, 1, 0, 1 }, new[] { 1.0, 1.0, 1.0, 3.0 });
            // Slice [0, 2) covers both constraints; the up keys make 4 and 7 the upper bounds, and
            // the lower array supplies one entry per constraint.
            task.putboundslice(accmode.con, 0, 2, new[] { boundkey.up, boundkey.up }, new[] { 0.0, 0.0 }, new[] { 4.0, 7.0 });
            // The ra key gives 0 <= x0 <= 3 and the lo key gives x1 >= 0; the trailing 0.0 upper
            // value only fills x1's slot.
            task.putboundslice(accmode.var, 0, 2, new[] { boundkey.ra, boundkey.lo }, new[] { 0.0, 0.0 }, new[] { 3.0, 0.0 });
            task.putclist(new[] { 0, 1 }, new[] { 3.0, 2.0 });
            task.putobjsense(objsense.maximize);
            return task;
        }

        [Fact]
        public void OptimizeLpAndReadTheBasicSolution()
        {
            // x0 is at its upper bound 3 and c0 is tight, so x1 = 1 (c1: 3 + 3 = 6 < 7), objective 11.
            // x1 basic: c1 - y0 = 0 gives y0 = 2; x0 at its bound: 3 - y0 = 1 = slx0 - sux0.
            // Maximizing, the duals of the bounds are <= 0: suc0 = -2, sux0 = -1.
            // Dual objective -buc0 suc0 - bux0 sux0 = 8 + 3 = 11.
            using (var env = new Env())
            using (var task = SmallLp(env))
            {
                env.init();
                // The test expects optimizing this LP to define the basic solution but not the
                // interior one; the err_undef_solution check near the end relies on that.
                Assert.Equal(rescode.ok, task.optimize());
                Assert.Equal(1, task.solutiondef(soltype.bas));
                Assert.Equal(0, task.solutiondef(soltype.itr));

                // Output arrays hold one entry per constraint or variable. The third key array is
                // passed empty, and wrong lengths throw, as the last assertion shows.
                stakey[] skc = new stakey[2], skx = new stakey[2];
                double[] xc = new double[2], xx = new double[2], y = new double[2], slc = new double[2], suc = new double[2];
                double[] slx = new double[2], sux = new double[2], snx = new double[2];
                task.getsolution(soltype.bas, out prosta ps, out solsta ss, skc, skx, new stakey[0], xc, xx, y, slc, suc, slx, sux, snx);
                Assert.Equal((prosta.prim_and_dual_feas, solsta.optimal), (ps, ss));
                // c0 is at its upper bound because it is tight (3 + 1 = 4). c1 is basic with slack
                // 1 (6 < 7). x0 sits at its bound 3 and x1 is basic.
                Assert.Equal(new[] { stakey.upr, stakey.bas }, skc);
                Assert.Equal(new[] { stakey.upr, stakey.bas }, skx);
                // Rows follow the order of got: xc, xx, y, slc, suc, slx, sux, snx. For example,
                // xc = (4, 6) comes from c0 = 3 + 1 and c1 = 3 + 3·1.
                double[][] expect = { new[] { 4.0, 6 }, new[] { 3.0, 1 }, new[] { 2.0, 0 }, new[] { 0.0, 0 }, new[] { -2.0, 0 },
                                      new[] { 0.0, 0 }, new[] { -1.0, 0 }, new[] { 0.0, 0 } };
                double[][] got = { xc, xx, y, slc, suc, slx, sux, snx };
                // Each pair is compared within 1e-7 rather than exactly, because the optimizer
                // works in floating point.
                for (int k = 0; k < expect.Length; k++)
                    for (int i = 0; i < 2; i++)
                        Assert.Equal(expect[k][i], got[k][i], 1e-7);

                // The one-vector gets and the slices give the same values.
                double[] v = new double[2];
                // The single reused buffer v is overwritten by every call, and each call fills
                // both entries. Only one entry per vector is checked against the table above.
                task.getxc(soltype.bas, v); Assert.Equal(4.0, v[0], 1e-7);
                task.getxx(soltype.bas, v); Assert.Equal(1.0, v[1], 1e-7);
                task.gety(soltype.bas, v); Assert.Equal(2.0, v[0], 1e-7);
                task.getsuc(soltype.bas, v); Assert.Equal(-2.0, v[0], 1e-7);
                task.getsux(soltype.bas, v); Assert.Equal(-1.0, v[0], 1e-7);
                task.getslc(soltype.bas, v); Assert.Equal(0.0, v[0], 1e-7);
                task.getslx(soltype.bas, v); Assert.Equal(0.0, v[0], 1e-7);
                task.getsnx(soltype.bas, v); Assert.Equal(0.0, v[0], 1e-7);
                double[] one = new double[1];
                // Slices are half-open [first, last), so (1, 2) selects index 1 only. For example,
                // xcslice(1, 2) reads c1 = 6.
                task.getxxslice(soltype.bas, 1, 2, one); Assert.Equal(1.0, one[0], 1e-7);
                task.getxcslice(soltype.bas, 1, 2, one); Assert.Equal(6.0, one[0], 1e-7);
                task.getyslice(soltype.bas, 0, 1, one); Assert.Equal(2.0, one[0], 1e-7);
                task.getsucslice(soltype.bas, 0, 1, one); Assert.Equal(-2.0, one[0], 1e-7);
                task.getsuxslice(soltype.bas, 0, 1, one); Assert.Equal(-1.0, one[0], 1e-7);
                task.getslcslice(soltype.bas, 1, 2, one); Assert.Equal(0.0, one[0], 1e-7);
                task.getslxslice(soltype.bas, 1, 2, one); Assert.Equal(0.0, one[0], 1e-7);
                task.getsnxslice(soltype.bas, 1, 2, one); Assert.Equal(0.0, one[0], 1e-7);
                stakey[] sk = new stakey[1];
                task.getskcslice(soltype.bas, 1, 2, sk); Assert.Equal(stakey.bas, sk[0]);
                task.getskxslice(soltype.bas, 0, 1, sk); Assert.Equal(stakey.upr, sk[0]);

                // Primal and dual objectives both equal 11, so the basic solution has zero duality
                // gap.
                task.getprimalobj(soltype.bas, out double pobj);
                task.getdualobj(soltype.bas, out double dobj);
                Assert.Equal(11.0, pobj, 1e-7);
                Assert.Equal(11.0, dobj, 1e-7);
                // getsolutioninf returns the two statuses, both objectives and seven violation
                // measures in one call. All seven measures must be zero for this optimum.
                task.getsolutioninf(soltype.bas, out ps, out ss, out pobj, out double pbi, out double pcni, out double peqi,
                    out double inti, out dobj, out double dbi, out double dcni, out double deqi);
                Assert.Equal((prosta.prim_and_dual_feas, solsta.optimal), (ps, ss));
                Assert.Equal(11.0, pobj, 1e-7);
                Assert.Equal(11.0, dobj, 1e-7);
                foreach (double viol in new[] { pbi, pcni, peqi, inti, dbi, dcni, deqi })
                    Assert.Equal(0.0, viol, 1e-7);
                // Per-index violations for constraints 0 and 1 are written into v, and only their
                // sum is checked.
                task.getpviolcon(soltype.bas, new[] { 0, 1 }, v);
                Assert.Equal(0.0, v[0] + v[1], 1e-7);
                task.getpviolvar(soltype.bas, new[] { 0, 1 }, v);
                Assert.Equal(0.0, v[0] + v[1], 1e-7);

                var e = Assert.Throws<Error>(() => task.getxx(soltype.itr, v));
                Assert.Equal(rescode.err_undef_solution, e.Code);
                // End index 3 is past the two variables, which gives err_last rather than an
                // array-length error.
                e = Assert.Throws<Error>(() => task.getxxslice(soltype.bas, 1, 3, new double[2]));
                Assert.Equal(rescode.err_last, e.Code);
                Assert.Throws<ArrayLengthException>(() => task.getxx(soltype.bas, one));
            }
        }

        [Fact]
        public void OptimizeSdpAndReadBarXAndBarS()
        {
            // min <C, X>  s.t.  <I, X> = 1,  X PSD 2x2, with C = [2 1; 1 2] (eigenvalues 1 and 3).
            // X = v v' for the eigenvector v = (1, -1)/sqrt(2) of eigenvalue 1: objective 1, y = 1,
            // S = C - y I = [1 1; 1 1]. Packed by columns: X = (0.5, -0.5, 0.5), S = (1, 1, 1).
            using (var env = new Env())
            using (var task = new Task(env, 0, 0))
            {
                env.init();
                // One 2x2 semidefinite variable and no scalar variables.
                task.appendbarvars(new[] { 2 });
                task.appendcons(1);
                // A fixed key with both bounds 1 turns <I, X> = 1 into an equality.
                task.putbound(accmode.con, 0, boundkey.fx, 1, 1);
                // Lower-triangle triplets (0,0)=2, (1,0)=1, (1,1)=2 build C. The returned index is
                // how putbarcj and putbaraij refer to this stored matrix.
                long c = task.appendsparsesymmat(2, new[] { 0, 1, 1 }, new[] { 0, 0, 1 }, new[] { 2.0, 1.0, 2.0 });
                long a = task.appendsparsesymmat(2, new[] { 0, 1 }, new[] { 0, 1 }, new[] { 1.0, 1.0 });
                // The objective term for bar variable 0 is the weighted sum of stored matrices,
                // here 1·C.
                task.putbarcj(0, new[] { c }, new[] { 1.0 });
                task.putbaraij(0, 0, new[] { a }, new[] { 1.0 });
                task.optimize();

                Assert.Equal(1, task.solutiondef(soltype.itr));
                // A packed n x n symmetric matrix has n(n+1)/2 entries, which is 3 for n = 2.
                double[] barx = new double[3], bars = new double[3], y = new double[1];
                task.getbarxj(soltype.itr, 0, barx);
                task.getbarsj(soltype.itr, 0, bars);
                task.gety(soltype.itr, y);
                // v v' = [0.5 -0.5; -0.5 0.5], packed by columns of the lower triangle as (0,0),
                // (1,0), (1,1).
                double[] ex = { 0.5, -0.5, 0.5 };
                for (int k = 0; k < 3; k++)
                {
                    // The looser 1e-5 tolerance suits the approximate interior-point solution.
                    Assert.Equal(ex[k], barx[k], 1e-5);
                    Assert.Equal(1.0, bars[k], 1e-5);
                }
                Assert.Equal(1.0, y[0], 1e-5);
                task.getprimalobj(soltype.itr, out double pobj);
                task.getdualobj(soltype.itr, out double dobj);
                Assert.Equal(1.0, pobj, 1e-5);
                Assert.Equal(1.0, dobj, 1e-5);
                double[] viol = new double[1];
                task.getpviolbarvar(soltype.itr, new[] { 0 }, viol);
                Assert.Equal(0.0, viol[0], 1e-5);
                // Two slots for three packed entries throws before anything is written back.
                Assert.Throws<ArrayLengthException>(() => task.getbarxj(soltype.itr, 0, new double[2]));
            }
        }

        [Fact]
        public void SdpWithALinearVariableAndTwoBarVariables()
        {
            // min <C,X> + x0 + <D,Y>  s.t.  c0: tr X = 1,  c1: X22 + x0 >= 0.25,  c2: tr Y = 2,  x0 >= 0,
            // C = [2 1 0; 1 2 0; 0 0 3] (eigenvalues 1, 3, 3), D = diag(0.5, 1). <C,X> >= 1 + 2 X22, so
            // X22 = 0 and x0 = 0.25: X = v v' for v = (1, -1, 0)/sqrt(2), Y = diag(2, 0), objective
            // 1 + 0.25 + 1 = 2.25. Duals: x0 > 0 gives y1 = 1; C - y0 I - E22 and D - y2 I PSD, y = (1, 1, 0.5).
            using (var env = new Env())
            using (var task = new Task(env, 0, 0))
            {
                env.init();
                task.appendvars(1);
                task.appendcons(3);
                // Bar variables of size 3 and 2 have packed lengths 6 and 3, matching barx and
                // bary below.
                task.appendbarvars(new[] { 3, 2 });
                task.putbound(accmode.var, 0, boundkey.lo, 0, 0);
                task.putclist(new[] { 0 }, new[] { 1.0 });
                task.putaij(1, 0, 1.0);
                // Keys fx, lo, fx give tr X = 1, c1 >= 0.25 and tr Y = 2. The 0 upper value for c1
                // only fills its slot.
                task.putboundslice(accmode.con, 0, 3, new[] { boundkey.fx, boundkey.lo, boundkey.fx }, new[] { 1.0, 0.25, 2 }, new[] { 1.0, 0, 2 });
                long c = task.appendsparsesymmat(3, new[] { 0, 1, 1, 2 }, new[] { 0, 0, 1, 2 }, new[] { 2.0, 1, 2, 3 });
                // e01 + e22 is the 3x3 identity, so giving both to c0 makes it the trace of X.
                long e01 = task.appendsparsesymmat(3, new[] { 0, 1 }, new[] { 0, 1 }, new[] { 1.0, 1 });
                long e22 = task.appendsparsesymmat(3, new[] { 2 }, new[] { 2 }, new[] { 1.0 });
                // Unit diagonals of the 2x2 space: weights 0.5 and 1 build D, and weights 1 and 1
                // build the trace for c2.
                long f0 = task.appendsparsesymmat(2, new[] { 0 }, new[] { 0 }, new[] { 1.0 });
                long f1 = task.appendsparsesymmat(2, new[] { 1 }, new[] { 1 }, new[] { 1.0 });
                task.putbarcj(0, new[] { c }, new[] { 1.0 });
                task.putbarcj(1, new[] { f0, f1 }, new[] { 0.5, 1 });
                task.putbaraij(0, 0, new[] { e01, e22 }, new[] { 1.0, 1 });
                // c1 is X22 (through E22) plus x0 (through putaij), both with coefficient 1.
                task.putbaraij(1, 0, new[] { e22 }, new[] { 1.0 });
                task.putbaraij(2, 1, new[] { f0, f1 }, new[] { 1.0, 1 });
                Assert.Equal(rescode.ok, task.optimize());

                double[] xx = new double[1], y = new double[3], barx = new double[6], bary = new double[3];
                // Null arrays skip outputs that are not needed.
                task.getsolution(soltype.itr, out prosta ps, out solsta ss, null, null, null, null, xx, y, null, null, null, null, null);
                Assert.Equal(solsta.optimal, ss);
                task.getbarxj(soltype.itr, 0, barx);
                task.getbarxj(soltype.itr, 1, bary);
                // Layout: [0] xx; [1..3] y; [4..9] X packed as (00,10,20,11,21,22) =
                // (0.5,-0.5,0,0.5,0,0); [10..12] Y packed as (00,10,11) = (2,0,0).
                double[] expect = { 0.25, 1, 1, 0.5, 0.5, -0.5, 0, 0.5, 0, 0, 2, 0, 0 };
                double[] got = new double[13];
                // CopyTo offsets 0, 1, 4 and 10 match that layout.
                xx.CopyTo(got, 0); y.CopyTo(got, 1); barx.CopyTo(got, 4); bary.CopyTo(got, 10);
                for (int k = 0; k < 13; k++)
                    Assert.Equal(expect[k], got[k], 1e-5);
                task.getprimalobj(soltype.itr, out double pobj);
                Assert.Equal(2.25, pobj, 1e-5);
            }
        }

        [Fact]
        public void OptimalPointsWithoutEndAreNoRay()
        {
            // min t + 0.5 u  s.t.  (t; u) in a quadratic cone (t >= |u|),  c0: u - w >= 1,  w <= 0.
            // t + 0.5 u >= 0.5 |u| >= 0: the optimum is 0 at t = u = 0 with any w <= -1, so the optimal
            // points run off without end while the problem is not unbounded.
            using (var env = new Env())
            using (var task = new Task(env, 0, 0))
            {
                env.init();
                task.appendvars(3);
                task.appendcons(1);
                // Keys fr, fr, up with all-zero bound arrays leave t and u free and set w <= 0.
                task.putboundslice(accmode.var, 0, 3, new[] { boundkey.fr, boundkey.fr, boundkey.up }, new double[3], new double[3]);
                // Row 0 gets u - w through columns 1 and 2.
                task.putarow(0, new[] { 1, 2 }, new[] { 1.0, -1 });
                // Lower bound 1 gives u - w >= 1. The upper value 0 only fills the slot.
                task.putbound(accmode.con, 0, boundkey.lo, 1, 0);
                task.putclist(new[] { 0, 1 }, new[] { 1.0, 0.5 });
                // One quadratic cone of size 2 starting at variable 0 puts (x0, x1) = (t, u) in
                // the cone.
                task.appendconesseq(new[] { conetype.quad }, new[] { 0.0 }, new[] { 2 }, 0);
                task.optimize();

                double[] xx = new double[3];
                task.getsolution(soltype.itr, out prosta ps, out solsta ss, null, null, null, null, xx, null, null, null, null, null, null);
                Assert.Equal((prosta.prim_and_dual_feas, solsta.optimal), (ps, ss));
                Assert.Equal(0.0, xx[0], 1e-5);
                Assert.Equal(0.0, xx[1], 1e-5);
                // With u = 0, c0 forces w <= -1. Any such w is optimal, so only the bound is
                // checked.
                Assert.True(xx[2] <= -1);
                task.getprimalobj(soltype.itr, out double pobj);
                Assert.Equal(0.0, pobj, 1e-5);
            }
        }

        [Fact]
        public void IntegerSolutionHasNoDuals()
        {
            // max x0 + x1  s.t.  2 x0 + 2 x1 <= 3, x integer >= 0: the relaxation gives 1.5, integers 1.
            using (var env = new Env())
            using (var task = new Task(env, 0, 0))
            {
                env.init();
                task.appendvars(2);
                task.appendcons(1);
                task.putarow(0, new[] { 0, 1 }, new[] { 2.0, 2.0 });
                // Upper key with value 3 gives 2 x0 + 2 x1 <= 3. The 0 lower value is filler.
                task.putbound(accmode.con, 0, boundkey.up, 0, 3);
                task.putboundlist(accmode.var, new[] { 0, 1 }, new[] { boundkey.lo, boundkey.lo }, new[] { 0.0, 0.0 }, new[] { 0.0, 0.0 });
                task.putclist(new[] { 0, 1 }, new[] { 1.0, 1.0 });
                task.putobjsense(objsense.maximize);
                // Both variables become integer, so the optimizer reports an integer solution
                // type.
                task.putvartypelist(new[] { 0, 1 }, new[] { variabletype.type_int, variabletype.type_int });
                task.optimize();

                task.getsolution(soltype.itg, out prosta ps, out solsta ss, null, null, null, null, null, null, null, null, null, null, null);
                // Objective 1 comes from one variable at 1 and the other at 0. 2 + 2 = 4 > 3 rules
                // out both at 1.
                Assert.Equal(solsta.integer_optimal, ss);
                task.getprimalobj(soltype.itg, out double pobj);
                Assert.Equal(1.0, pobj, 1e-7);
                // Integer solutions carry no duals: both the dual objective and y fail with
                // err_no_dual_for_itg_sol.
                var e = Assert.Throws<Error>(() => task.getdualobj(soltype.itg, out double dobj));
                Assert.Equal(rescode.err_no_dual_for_itg_sol, e.Code);
                e = Assert.Throws<Error>(() => task.gety(soltype.itg, new double[1]));
                Assert.Equal(rescode.err_no_dual_for_itg_sol, e.Code);
            }
        }

        [Fact]
        public void PutSolutionsAndGetThemBack()
        {
            using (var env = new Env())
            using (var task = SmallLp(env))
            {
                env.init();
                // Arguments follow getsolution's order without the statuses: skc, skx, third keys,
                // xc, xx, y, slc, suc, slx, sux, snx. Values are the hand-worked LP optimum, and
                // nothing is optimized.
                task.putsolution(soltype.itr, new[] { stakey.upr, stakey.bas }, new[] { stakey.upr, stakey.bas }, new stakey[0],
                    new[] { 4.0, 6 }, new[] { 3.0, 1 }, new[] { 2.0, 0 }, new[] { 0.0, 0 }, new[] { -2.0, 0 },
                    new[] { 0.0, 0 }, new[] { -1.0, 0 }, new[] { 0.0, 0 });
                // Putting a solution is enough to mark it defined.
                Assert.Equal(1, task.solutiondef(soltype.itr));
                stakey[] skc = new stakey[2], skx = new stakey[2];
                double[] xc = new double[2], xx = new double[2], y = new double[2], suc = new double[2], sux = new double[2];
                task.getsolution(soltype.itr, out prosta ps, out solsta ss, skc, skx, null, xc, xx, y, null, suc, null, sux, null);
                Assert.Equal(new[] { stakey.upr, stakey.bas }, skc);
                Assert.Equal(new[] { stakey.upr, stakey.bas }, skx);
                Assert.Equal(new[] { 4.0, 6, 3, 1, 2, 0, -2, 0, -1, 0 }, new[] { xc[0], xc[1], xx[0], xx[1], y[0], y[1], suc[0], suc[1], sux[0], sux[1] });
                // The objectives are worked out from what was put (see OptimizeLpAndReadTheBasicSolution).
                task.updatesolutioninfo(soltype.itr);
                task.getprimalobj(soltype.itr, out double pobj);
                task.getdualobj(soltype.itr, out double dobj);
                Assert.Equal((11.0, 11.0), (pobj, dobj));

                // Whole vectors, slices and single items.
                task.putxx(soltype.itr, new[] { 1.0, 2 });
                task.putxxslice(soltype.itr, 1, 2, new[] { 7.0 });
                task.putxc(soltype.itr, new[] { 3.0, 4 });
                // xc (3, 4) with index 0 set to 8 becomes (8, 4). Likewise y becomes (5, 9), slc
                // (2, 1), suc (1, 3), slx (1, 4), sux (5, 1) and snx (6, 1).
                task.putxcslice(soltype.itr, 0, 1, new[] { 8.0 });
                task.puty(soltype.itr, new[] { 5.0, 6 });
                task.putyslice(soltype.itr, 1, 2, new[] { 9.0 });
                task.putslc(soltype.itr, new[] { 1.0, 1 });
                task.putslcslice(soltype.itr, 0, 1, new[] { 2.0 });
                task.putsuc(soltype.itr, new[] { 1.0, 1 });
                task.putsucslice(soltype.itr, 1, 2, new[] { 3.0 });
                task.putslx(soltype.itr, new[] { 1.0, 1 });
                task.putslxslice(soltype.itr, 1, 2, new[] { 4.0 });
                task.putsux(soltype.itr, new[] { 1.0, 1 });
                task.putsuxslice(soltype.itr, 0, 1, new[] { 5.0 });
                task.putsnx(soltype.itr, new[] { 1.0, 1 });
                task.putsnxslice(soltype.itr, 0, 1, new[] { 6.0 });
                task.putskc(soltype.itr, new[] { stakey.low, stakey.low });
                task.putskcslice(soltype.itr, 1, 2, new[] { stakey.fix });
                task.putskx(soltype.itr, new[] { stakey.low, stakey.low });
                task.putskxslice(soltype.itr, 0, 1, new[] { stakey.supbas });
                double[] slc = new double[2], slx = new double[2], snx = new double[2];
                task.getsolution(soltype.itr, out ps, out ss, skc, skx, null, xc, xx, y, slc, suc, slx, sux, snx);
                Assert.Equal(new[] { 1.0, 7, 8, 4, 5, 9, 2, 1, 1, 3, 1, 4, 5, 1, 6, 1 },
                    new[] { xx[0], xx[1], xc[0], xc[1], y[0], y[1], slc[0], slc[1], suc[0], suc[1], slx[0], slx[1], sux[0], sux[1], snx[0], snx[1] });
                // skc is (low, fix) after slice 1 is set, and skx is (supbas, low) after slice 0
                // is set.
                Assert.Equal(new[] { stakey.low, stakey.fix }, skc);
                Assert.Equal(new[] { stakey.supbas, stakey.low }, skx);

                // For variable 1, the trailing values land in xx, slx, sux and snx, as the check
                // below reads them back.
                task.putsolutioni(accmode.var, 1, soltype.itr, stakey.upr, 3, 4, 5, 6);
                // For constraint 0, 7, 8 and 9 land in xc, slc and suc. The last value is not read
                // back for a constraint.
                task.putsolutioni(accmode.con, 0, soltype.itr, stakey.bas, 7, 8, 9, 0);
                task.putsolutionyi(1, soltype.itr, 10);
                task.getsolution(soltype.itr, out ps, out ss, skc, skx, null, xc, xx, y, slc, suc, slx, sux, snx);
                Assert.Equal(new[] { 3.0, 4, 5, 6, 7, 8, 9, 10 }, new[] { xx[1], slx[1], sux[1], snx[1], xc[0], slc[0], suc[0], y[1] });
                Assert.Equal((stakey.bas, stakey.upr), (skc[0], skx[1]));

                // After deletion the solution is undefined again, so recomputing its info fails
                // with err_undef_solution.
                task.deletesolution(soltype.itr);
                Assert.Equal(0, task.solutiondef(soltype.itr));
                var e = Assert.Throws<Error>(() => task.updatesolutioninfo(soltype.itr));
                Assert.Equal(rescode.err_undef_solution, e.Code);
                // Slice end 3 exceeds the two constraints, which gives err_last.
                e = Assert.Throws<Error>(() => task.putskcslice(soltype.itr, 1, 3, new stakey[2]));
                Assert.Equal(rescode.err_last, e.Code);
                Assert.Throws<ArrayLengthException>(() => task.putxx(soltype.itr, new double[1]));
            }
        }

        [Fact]
        public void PutBarSolutionAndGetItBack()
        {
            using (var env = new Env())
            using (var task = new Task(env, 0, 0))
            {
                env.init();
                // Bar variables of size 1 and 2; variable 1 packs into 3 entries.
                task.appendbarvars(new[] { 1, 2 });
                // Values go straight into the interior solution with no optimize call.
                task.putbarxj(soltype.itr, 1, new[] { 1.0, 2, 3 });
                task.putbarsj(soltype.itr, 1, new[] { 4.0, 5, 6 });
                double[] v = new double[3];
                task.getbarxj(soltype.itr, 1, v);
                Assert.Equal(new[] { 1.0, 2, 3 }, v);
                task.getbarsj(soltype.itr, 1, v);
                Assert.Equal(new[] { 4.0, 5, 6 }, v);
                // X = [1 2; 2 3] has eigenvalues 2 -+ sqrt(5): it is sqrt(5) - 2 outside the cone.
                double[] viol = new double[1];
                task.getpviolbarvar(soltype.itr, new[] { 1 }, viol);
                // Smallest eigenvalue 2 - sqrt(5) ≈ -0.236, so the reported violation is its
                // magnitude, about 0.236, checked within 1e-9.
                Assert.Equal(System.Math.Sqrt(5) - 2, viol[0], 1e-9);
            }
        }

        [Fact]
        public void SummariesGoToTheStreamAsked()
        {
            // Separate captures let the test tell which stream received output. Text is read and
            // cleared between calls.
            var msg = new Capture();
            var log = new Capture();
            using (var env = new Env())
            using (var task = SmallLp(env))
            {
                env.init();
                task.set_Stream(streamtype.msg, msg);
                task.set_Stream(streamtype.log, log);
                task.optimize();
                // Optimizing writes to the log stream. Clearing it lets the final check show that
                // the summaries went to msg only.
                Assert.NotEqual("", log.Text.ToString());
                log.Text.Clear();

                task.solutionsummary(streamtype.msg);
                // Upper-casing makes the status match independent of case.
                Assert.Contains("OPTIMAL", msg.Text.ToString().ToUpperInvariant());
                msg.Text.Clear();
                task.onesolutionsummary(streamtype.msg, soltype.bas);
                Assert.Contains("OPTIMAL", msg.Text.ToString().ToUpperInvariant());
                msg.Text.Clear();
                task.optimizersummary(streamtype.msg);
                Assert.NotEqual("", msg.Text.ToString());
                msg.Text.Clear();
                task.readsummary(streamtype.msg);
                Assert.NotEqual("", msg.Text.ToString());
                Assert.Equal("", log.Text.ToString());
                // Casting 9 to streamtype gives a value the test expects to be rejected with
                // err_invalid_stream.
                var e = Assert.Throws<Error>(() => task.solutionsummary((streamtype)9));
                Assert.Equal(rescode.err_invalid_stream, e.Code);
            }
        }

        [Fact]
        public void StatisticsFile()
        {
            // GetTempFileName creates the file, so deleting it leaves a free path whose appearance
            // the test can detect.
            string path = Path.GetTempFileName();
            File.Delete(path);
            using (var env = new Env())
            using (var task = SmallLp(env))
            {
                env.init();
                // With no stat file name set yet, startstat must not create the file at path.
                task.startstat();
                Assert.False(File.Exists(path));
                task.putstrparam(sparam.stat_file_name, path);
                task.startstat();
                // start, append and stop each add one line: start, frame and stop.
                task.appendstat();
                task.stopstat();
            }
            // The file is read only after both using blocks have ended.
            string[] lines = File.ReadAllLines(path);
            File.Delete(path);
            Assert.Equal(3, lines.Length);
            Assert.StartsWith("start", lines[0]);
            Assert.StartsWith("frame", lines[1]);
            Assert.StartsWith("stop", lines[2]);
            // The stop line reports the sizes of SmallLp: two constraints and two variables.
            Assert.Contains("numcon=2 numvar=2", lines[2]);
        }

        [Fact]
        public void InfeasibleSubproblemIsANewTask()
        {
            // x0, x1 >= 0;  c0: x0 + x1 <= 1,  c1: x0 >= 2,  c2: x2 <= 3 with x2 free.
            // c0, c1 and x1 >= 0 can't hold together (x0 <= 1 - x1 <= 1 < 2); c2 and x2 take no part.
            using (var env = new Env())
            using (var task = new Task(env, 0, 0))
            {
                env.init();
                task.appendvars(3);
                task.appendcons(3);
                // Triplets give c0: x0 + x1, c1: x0 and c2: x2.
                task.putaijlist(new[] { 0, 0, 1, 2 }, new[] { 0, 1, 0, 2 }, new[] { 1.0, 1.0, 1.0, 1.0 });
                task.putboundlist(accmode.con, new[] { 0, 1, 2 }, new[] { boundkey.up, boundkey.lo, boundkey.up }, new[] { 0.0, 2, 0 }, new[] { 1.0, 0, 3 });
                task.putboundlist(accmode.var, new[] { 0, 1, 2 }, new[] { boundkey.lo, boundkey.lo, boundkey.fr }, new[] { 0.0, 0, 0 }, new[] { 0.0, 0, 0 });
                for (int k = 0; k < 3; k++)
                {
                    // Names identify rows and columns in the subproblem, whose indices run from 0
                    // again over fewer items.
                    task.putvarname(k, "x" + k);
                    task.putconname(k, "c" + k);
                }
                task.optimize();
                task.getsolution(soltype.bas, out prosta ps, out solsta ss, null, null, null, null, null, null, null, null, null, null, null);
                // The basic solution is a certificate of primal infeasibility.
                Assert.Equal(solsta.prim_infeas_cer, ss);

                // The new task writes to the streams that its parent has.
                var log = new Capture();
                task.set_Stream(streamtype.log, log);
                // The subproblem is a separate Task with its own using block, disposed on its own;
                // the parent stays intact.
                using (Task sub = task.getinfeasiblesubproblem(soltype.bas))
                {
                    // Only c0, c1, x0 and x1 remain, because c2 and x2 take no part in the
                    // conflict.
                    Assert.Equal((2, 2), (sub.getnumcon(), sub.getnumvar()));
                    Assert.Equal(new[] { "c0", "c1", "x0", "x1" }, new[] { sub.getconname(0), sub.getconname(1), sub.getvarname(0), sub.getvarname(1) });
                    sub.optimize();
                    Assert.NotEqual("", log.Text.ToString());
                    sub.getsolution(soltype.bas, out ps, out ss, null, null, null, null, null, null, null, null, null, null, null);
                    Assert.Equal(prosta.prim_infeas, ps);
                }
                // Extraction leaves the parent's three constraints in place.
                Assert.Equal(3, task.getnumcon());
            }
        }

        /// <summary>
        /// Records every progress caller code and the last reported variable count. Returning Stop
        /// lets the optimizer go on while it is 0.
        /// </summary>
        class Record : Progress
        {
            public List<callbackcode> Callers = new List<callbackcode>();
            public int Numvar;
            public int Stop;

            public override int progressCB(callbackcode caller, double[] dinf, int[] iinf, long[] liinf)
            {
                Callers.Add(caller);
                // iinf is indexed by the enum value and overwritten on each call, so Numvar keeps
                // the latest count.
                Numvar = iinf[(int)iinfitem.opt_numvar];
                return Stop;
            }
        }

        class Responses : Response
        {
            public List<(rescode, string)> Got = new List<(rescode, string)>();

            /// <summary>
            /// Logs each response and returns the same code, after which the test still sees the
            /// Error thrown.
            /// </summary>
            public override rescode responseCB(rescode r, string msg)
            {
                Got.Add((r, msg));
                return r;
            }
        }

        [Fact]
        public void ProgressAndResponseCallbacks()
        {
            using (var env = new Env())
            using (var task = SmallLp(env))
            {
                env.init();
                var p = new Record();
                var r = new Responses();
                task.set_Progress(p);
                task.set_ResponseHandler(r);
                task.optimize();
                // An uninterrupted LP run reports exactly a begin and an end call.
                Assert.Equal(new[] { callbackcode.begin_optimizer, callbackcode.end_optimizer }, p.Callers);
                Assert.Equal(2, p.Numvar);
                // A successful optimize produces no response calls.
                Assert.Empty(r.Got);

                // A nonzero return stops the optimizer, which reports it by its termination code.
                p.Stop = 1;
                Assert.Equal(rescode.trm_user_callback, task.optimize());
                // A stopped run leaves no basic solution defined.
                Assert.Equal(0, task.solutiondef(soltype.bas));

                // Row 5 does not exist, so the handler receives the same code as the thrown Error,
                // with a nonempty message.
                var e = Assert.Throws<Error>(() => task.putaij(5, 0, 1.0));
                Assert.Single(r.Got);
                Assert.Equal(e.Code, r.Got[0].Item1);
                Assert.False(string.IsNullOrEmpty(r.Got[0].Item2));

                // Once removed, neither is called.
                task.set_Progress(null);
                task.set_ResponseHandler(null);
                task.optimize();
                Assert.Throws<Error>(() => task.putaij(5, 0, 1.0));
                // First run 2 calls, stopped run 1 call (its first call returned 1), third run
                // none: 3 in total.
                Assert.Equal(3, p.Callers.Count);
                Assert.Single(r.Got);
            }
        }
    }
}
