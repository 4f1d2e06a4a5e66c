/*
 * Exercises a task object through its public calls, each test checking the data it puts in by
 * reading it back. Every test makes its own Env and Task, calls env.init, then builds a model with
 * append and put calls. It checks the model through counts, names, constraint and bound
 * violations, or objective values computed from a solution set with putxx, putxc or putbarxj.
 * Failures are checked by catching Error and comparing its Code, so one test covers both the
 * working path and the rejected inputs of the same calls.
 */
using System;
using System.IO;
using System.Text;
using Xunit;

namespace evnerel.Tests
{
    /// <summary>
    /// The tests share no fields, so each Fact stands alone and its results do not depend on the
    /// order the tests run in.
    /// </summary>
    public class TaskTests
    {
        [Fact]
        public void AppendNameAndRemoveItems()
        {
            // Nested using statements dispose the task first and the environment second, the
            // reverse of the order they are declared in.
            using (var env = new Env())
            using (var task = new Task(env, 0, 0))
            {
                env.init();
                task.appendvars(5);
                task.appendcons(3);
                // Two matrix variables of dimension 2 and 3, so getdimbarvarj(1) below reads back
                // 3.
                task.appendbarvars(new[] { 2, 3 });
                // Cones on x1..x2 (quad) and x3..x4 (rquad).
                task.appendconesseq(new[] { conetype.quad, conetype.rquad }, new[] { 0.0, 0.0 }, new[] { 2, 2 }, 1);
                // The cone sizes 2 and 2 starting at index 1 cover x1..x4, leaving x0 outside any
                // cone; the four counts are compared as one array.
                Assert.Equal(new[] { 5, 3, 2, 2 }, new[] { task.getnumvar(), task.getnumcon(), task.getnumcone(), task.getnumbarvar() });
                Assert.Equal(3, task.getdimbarvarj(1));

                for (int j = 0; j < 5; j++) task.putvarname(j, "x" + j);
                for (int i = 0; i < 3; i++) task.putconname(i, "c" + i);
                task.putconename(0, "q");
                task.putconename(1, "r");
                task.putbarvarname(0, "X");
                task.puttaskname("t");
                task.putobjname("obj");
                // Name lengths are in UTF-8 bytes, not in chars.
                task.putvarname(0, "\u00e6\u00f8\u00e5");
                // The three characters take six bytes in UTF-8, and the name must still come back
                // unchanged.
                Assert.Equal("\u00e6\u00f8\u00e5", task.getvarname(0));
                Assert.Equal("q", task.getconename(0));

                // Removing renumbers the items after the removed ones.
                task.removecons(new[] { 0 });
                Assert.Equal(new[] { "c1", "c2" }, new[] { task.getconname(0), task.getconname(1) });
                task.removecones(new[] { 0 });
                Assert.Equal("r", task.getconename(0));
                // After cone 0 is removed, x3 still belongs to the rquad cone on x3..x4, so
                // removing it is refused with that code.
                var e = Assert.Throws<Error>(() => task.removevars(new[] { 3 }));
                Assert.Equal(rescode.err_remove_cone_variable, e.Code);
                // x0 was never in a cone and x2 left with the removed quad cone, so both go; the
                // survivors x1, x3, x4 move to indices 0, 1, 2.
                task.removevars(new[] { 0, 2 });
                Assert.Equal(new[] { "x1", "x3", "x4" }, new[] { task.getvarname(0), task.getvarname(1), task.getvarname(2) });
                // Removing the dimension-2 matrix variable moves the dimension-3 one down to index
                // 0.
                task.removebarvars(new[] { 0 });
                Assert.Equal(1, task.getnumbarvar());
                Assert.Equal(3, task.getdimbarvarj(0));

                // Only three variables are left, so index 3 is past the end.
                e = Assert.Throws<Error>(() => task.getvarname(3));
                Assert.Equal(rescode.err_index_is_too_large, e.Code);
                // A matrix variable of dimension 0 is rejected.
                e = Assert.Throws<Error>(() => task.appendbarvars(new[] { 0 }));
                Assert.Equal(rescode.err_bar_var_dim, e.Code);
            }
        }

        [Fact]
        public void LinearDataReadBackThroughViolations()
        {
            using (var env = new Env())
            using (var task = new Task(env, 0, 0))
            {
                env.init();
                task.appendvars(3);
                task.appendcons(2);
                // With free constraints and xc = 0, the violation of row i is |A_i x|; x = (1, 10, 100)
                // lays the three entries of a row of one-digit values out as digits.
                double[] x = { 1, 10, 100 };
                double[] viol = new double[2];
                task.putxx(soltype.itr, x);
                // The clone gives each call its own snapshot, because viol is reused and
                // overwritten on every call.
                Func<double[]> rows = () => { task.getpviolcon(soltype.itr, new[] { 0, 1 }, viol); return (double[])viol.Clone(); };

                task.putaij(0, 0, 1.0);
                task.putaijlist(new[] { 0, 1 }, new[] { 1, 2 }, new[] { 2.0, 3.0 });
                // Row 0 is 1*1 + 2*10 = 21 and row 1 is 3*100 = 300.
                Assert.Equal(new[] { 21.0, 300.0 }, rows());      // A = [1 2 0; 0 0 3]
                task.putarow(1, new[] { 0, 2 }, new[] { 4.0, 5.0 });
                // Row 1 is 4*1 + 5*100 = 504, and the earlier 3 at (1, 2) is gone.
                Assert.Equal(new[] { 21.0, 504.0 }, rows());      // row 1 replaced: [4 0 5]
                task.putacol(1, new[] { 1 }, new[] { 6.0 });
                // Row 0 loses its 2 at column 1 and is 1*1 = 1; row 1 is 4 + 6*10 + 500 = 564.
                Assert.Equal(new[] { 1.0, 564.0 }, rows());       // column 1 replaced: (0, 6)
                // Row 0 takes the entries from position 0 up to, but not including, 2 of the sub
                // and value arrays: 7*10 + 8*100 = 870.
                task.putarowlist(new[] { 0 }, new long[] { 0 }, new long[] { 2 }, new[] { 1, 2 }, new[] { 7.0, 8.0 });
                Assert.Equal(new[] { 870.0, 564.0 }, rows());     // row 0 = [0 7 8]
                // Column 0 takes entries [0, 1), the 9 at row 0; column 2 takes [1, 1), nothing.
                // Row 0 = 9*1 + 7*10 = 79, row 1 = 6*10 = 60.
                task.putacollist(new[] { 0, 2 }, new long[] { 0, 1 }, new long[] { 1, 1 }, new[] { 0 }, new[] { 9.0 });
                Assert.Equal(new[] { 79.0, 60.0 }, rows());       // column 0 = (9, 0), column 2 emptied

                // Bounds: x0 >= 2, x1 <= 5, 50 <= x2 <= 60 are off by 1, 5 and 40.
                task.putbound(accmode.var, 0, boundkey.lo, 2, 0);
                // The slice covers variables 1 and 2; the end index 3 is not included.
                task.putboundslice(accmode.var, 1, 3, new[] { boundkey.up, boundkey.ra }, new[] { 0.0, 50 }, new[] { 5.0, 60 });
                double[] vviol = new double[3];
                task.getpviolvar(soltype.itr, new[] { 0, 1, 2 }, vviol);
                // x0 = 1 is 1 below 2, x1 = 10 is 5 above 5, and x2 = 100 is 40 above 60.
                Assert.Equal(new[] { 1.0, 5.0, 40.0 }, vviol);
                // xc = (79, 60): row 0 fixed at 79 holds; row 1 in [70, 80] is off by 10.
                task.putboundlist(accmode.con, new[] { 0, 1 }, new[] { boundkey.fx, boundkey.ra }, new[] { 79.0, 70 }, new[] { 79.0, 80 });
                task.putxc(soltype.itr, new[] { 79.0, 60 });
                Assert.Equal(new[] { 0.0, 10.0 }, rows());

                // Objective 4 + 2 x0 + 3 x2 = 4 + 2 + 300.
                task.putclist(new[] { 0, 2 }, new[] { 2.0, 3.0 });
                task.putcfix(4);
                // x1 has no objective coefficient, so its value of 10 does not enter the 306.
                task.getprimalobj(soltype.itr, out double pobj);
                Assert.Equal(306.0, pobj);

                // There are only two constraints, so row 2 is out of range.
                var e = Assert.Throws<Error>(() => task.putaij(2, 0, 1.0));
                Assert.Equal(rescode.err_index_is_too_large, e.Code);
                // Column 1 twice in one row is rejected rather than summed.
                e = Assert.Throws<Error>(() => task.putarow(0, new[] { 1, 1 }, new[] { 1.0, 1.0 }));
                Assert.Equal(rescode.err_mul_a_element, e.Code);
                // A fixed bound needs equal lower and upper values; here they are 1 and 2.
                e = Assert.Throws<Error>(() => task.putbound(accmode.var, 0, boundkey.fx, 1, 2));
                Assert.Equal(rescode.err_fixed_bound_values, e.Code);
                // With one row index against two column indices, the length mismatch raises
                // ArrayLengthException and not Error.
                Assert.Throws<ArrayLengthException>(() => task.putaijlist(new[] { 0 }, new[] { 0, 1 }, new[] { 1.0 }));
                // A failed call leaves the task usable from another thread.
                var other = new System.Threading.Thread(() => task.putaij(0, 0, 9.0)) { IsBackground = true };
                other.Start();
                // Join returns false if the call on the other thread has not finished within ten
                // seconds.
                Assert.True(other.Join(10000));
            }
        }

        [Fact]
        public void QuadraticTermsReadBack()
        {
            using (var env = new Env())
            using (var task = new Task(env, 0, 0))
            {
                env.init();
                task.appendvars(2);
                task.appendcons(2);
                // x = (1, 2) is the point where every quadratic value below is evaluated.
                double[] x = { 1, 2 };
                task.putxx(soltype.itr, x);
                double[] viol = new double[2];

                // 0.5 x'Qx with the lower triangle Q00 = 2, Q10 = 1, Q11 = 4:
                // 0.5 (2*1 + 2*1*1*2 + 4*4) = 11.
                task.putqobj(new[] { 0, 1 }, new[] { 0, 0 }, new[] { 2.0, 1.0 });
                task.putqobjij(1, 1, 4.0);
                task.getprimalobj(soltype.itr, out double pobj);
                // No linear objective terms are set, so the whole objective is the quadratic part.
                Assert.Equal(11.0, pobj);

                // Row activities 0.5 x'Q_k x with xc = 0: Q_0 = (2 at 00) gives 1, Q_1 = (2 at 11) gives 4.
                task.putqcon(new[] { 0, 1 }, new[] { 0, 1 }, new[] { 0, 1 }, new[] { 2.0, 2.0 });
                task.getpviolcon(soltype.itr, new[] { 0, 1 }, viol);
                Assert.Equal(new[] { 1.0, 4.0 }, viol);
                // putqconk replaces row 1 only: Q_1 = (3 at 10) gives 3*1*2 = 6.
                task.putqconk(1, new[] { 1 }, new[] { 0 }, new[] { 3.0 });
                task.getpviolcon(soltype.itr, new[] { 0, 1 }, viol);
                Assert.Equal(new[] { 1.0, 6.0 }, viol);
                // putqcon replaces every row: row 0 empties, Q_1 = (4 at 00) gives 2.
                task.putqcon(new[] { 1 }, new[] { 0 }, new[] { 0 }, new[] { 4.0 });
                task.getpviolcon(soltype.itr, new[] { 0, 1 }, viol);
                Assert.Equal(new[] { 0.0, 2.0 }, viol);

                // Entry (0, 1) lies above the diagonal, so it is rejected instead of being
                // mirrored.
                var e = Assert.Throws<Error>(() => task.putqobj(new[] { 0 }, new[] { 1 }, new[] { 1.0 }));
                Assert.Equal(rescode.err_qobj_upper_triangle, e.Code);
                // The same lower-triangle rule holds for one constraint's Q.
                e = Assert.Throws<Error>(() => task.putqconk(0, new[] { 0 }, new[] { 1 }, new[] { 1.0 }));
                Assert.Equal(rescode.err_qcon_upper_triangle, e.Code);
            }
        }

        [Fact]
        public void SymmetricMatricesAndBarData()
        {
            using (var env = new Env())
            using (var task = new Task(env, 0, 0))
            {
                env.init();
                task.appendbarvars(new[] { 2 });
                task.appendcons(2);
                // M0 lists its lower entries (0,0) = 1, (1,0) = 0.5, (1,1) = 2; the returned
                // indices count up from 0 in append order.
                long m0 = task.appendsparsesymmat(2, new[] { 0, 1, 1 }, new[] { 0, 0, 1 }, new[] { 1.0, 0.5, 2.0 });
                long m1 = task.appendsparsesymmat(2, new[] { 1 }, new[] { 1 }, new[] { 1.0 });
                Assert.Equal(new long[] { 0, 1 }, new[] { m0, m1 });
                // barA_00 is the weighted sum 1*M0 + 2*M1, stored as matrix indices with weights
                // rather than as a summed matrix.
                task.putbaraij(0, 0, new[] { m0, m1 }, new[] { 1.0, 2.0 });
                task.putbarcj(0, new[] { m1 }, new[] { 3.0 });

                task.getnumbaranz(out long nza);
                task.getnumbarcnz(out long nzc);
                // Each count is one because only one (row, matrix variable) pair has data, however
                // many matrices are summed in it.
                Assert.Equal(new long[] { 1, 1 }, new[] { nza, nzc });
                long[] idx = new long[1];
                // An index array of length one is enough, since there is only one nonzero.
                task.getbarasparsity(out long numnz, idx);
                Assert.Equal(1, numnz);
                // The info value is the number of weighted terms in that entry, two here.
                Assert.Equal(2, task.getbaraidxinfo(idx[0]));
                task.getbaraidxij(idx[0], out int i, out int j);
                Assert.Equal((0, 0), (i, j));
                long[] sub = new long[2];
                double[] w = new double[2];
                // The returned count is the number of terms written into sub and w.
                Assert.Equal(2, task.getbaraidx(idx[0], out i, out j, sub, w));
                Assert.Equal(new long[] { m0, m1 }, sub);
                Assert.Equal(new[] { 1.0, 2.0 }, w);
                task.getbarcsparsity(out numnz, idx);
                Assert.Equal(1, task.getbarcidxinfo(idx[0]));
                task.getbarcidxj(idx[0], out j);
                Assert.Equal(0, j);
                task.getbarcidx(idx[0], out j, out long num, sub, w);
                // barC_0 holds one term, matrix m1 with weight 3.
                Assert.Equal((0, 1L, m1, 3.0), (j, num, sub[0], w[0]));

                // barA_10 by block triplets: diag(5, 6). barA_00 = M0 + 2 M1 has three
                // lower entries (00, 10, 11), so five triplets in all.
                task.putbarablocktriplet(2, new[] { 1, 1 }, new[] { 0, 0 }, new[] { 0, 1 }, new[] { 0, 1 }, new[] { 5.0, 6.0 });
                // The count includes the three lower entries of barA_00, so its data can also be
                // read back as block triplets.
                Assert.Equal(5, task.getnumbarablocktriplets());
                // barC_0 replaced by the one entry 7 at (1, 0).
                task.putbarcblocktriplet(1, new[] { 0 }, new[] { 1 }, new[] { 0 }, new[] { 7.0 });
                int[] bj = new int[1], bk = new int[1], bl = new int[1];
                double[] bv = new double[1];
                // The return value is the number of triplets written, and the earlier 3*M1 is no
                // longer there.
                Assert.Equal(1, task.getbarcblocktriplet(bj, bk, bl, bv));
                Assert.Equal((0, 1, 0, 7.0), (bj[0], bk[0], bl[0], bv[0]));

                // X packed by columns (X00, X10, X11) = (1, 2, 3). <barA_00, X> = 1*1 + 2*0.5*2 + 4*3 = 15,
                // <barA_10, X> = 5*1 + 6*3 = 23, <barC_0, X> = 2*7*2 = 28.
                task.putbarxj(soltype.itr, 0, new[] { 1.0, 2.0, 3.0 });
                double[] viol = new double[2];
                task.getpviolcon(soltype.itr, new[] { 0, 1 }, viol);
                // No linear variables exist, so each row value is only its inner product with X.
                Assert.Equal(new[] { 15.0, 23.0 }, viol);
                task.getprimalobj(soltype.itr, out double pobj);
                Assert.Equal(28.0, pobj);

                // Entry (0, 1) is above the diagonal.
                var e = Assert.Throws<Error>(() => task.appendsparsesymmat(2, new[] { 0 }, new[] { 1 }, new[] { 1.0 }));
                Assert.Equal(rescode.err_sym_mat_not_lower_tringular, e.Code);
                // Row index 2 is outside a dimension-2 matrix.
                e = Assert.Throws<Error>(() => task.appendsparsesymmat(2, new[] { 2 }, new[] { 0 }, new[] { 1.0 }));
                Assert.Equal(rescode.err_sym_mat_invalid_row_index, e.Code);
                // A dimension-3 matrix can be appended; the size check happens only when it is
                // attached to a variable.
                long m3 = task.appendsparsesymmat(3, new[] { 0 }, new[] { 0 }, new[] { 1.0 });
                // m3 has dimension 3 but matrix variable 0 has dimension 2.
                e = Assert.Throws<Error>(() => task.putbarcj(0, new[] { m3 }, new[] { 1.0 }));
                Assert.Equal(rescode.err_bar_var_dim, e.Code);
            }
        }

        [Fact]
        public void VariableTypesAndBranchOrder()
        {
            using (var env = new Env())
            using (var task = new Task(env, 0, 0))
            {
                env.init();
                task.appendvars(3);
                // The values are put into the integer solution, the one whose integer violation is
                // read below.
                task.putxx(soltype.itg, new[] { 0.25, 0.5, 0.4 });
                Func<double> maxinti = () =>
                {
                    task.getsolutioninf(soltype.itg, out prosta ps, out solsta ss, out double po, out double pbi, out double pcni,
                        out double peqi, out double inti, out double dobj, out double dbi, out double dcni, out double deqi);
                    return inti;
                };
                // The integer violation is the largest distance of an integer variable to an integer.
                Assert.Equal(0.0, maxinti());
                task.putvartype(0, variabletype.type_int);
                // x0 = 0.25 lies 0.25 from 0.
                Assert.Equal(0.25, maxinti());
                task.putvartypelist(new[] { 0, 2 }, new[] { variabletype.type_cont, variabletype.type_int });
                // x0 is continuous again and x1 = 0.5 was never made integer, so only x2 = 0.4
                // counts, at 0.4 from 0.
                Assert.Equal(0.4, maxinti());

                task.putvarbranchorder(1, 5, Val.branch_dir_down);
                task.getvarbranchorder(1, out int pri, out int dir);
                Assert.Equal((5, Val.branch_dir_down), (pri, dir));
                Assert.Equal((5, Val.branch_dir_down), (task.getvarbranchpri(1), task.getvarbranchdir(1)));
                // Variable 0 was never given an order, so it reads back priority 0 and the free
                // direction.
                Assert.Equal((0, Val.branch_dir_free), (task.getvarbranchpri(0), task.getvarbranchdir(0)));
                // 7 is not a valid branch direction.
                var e = Assert.Throws<Error>(() => task.putvarbranchorder(1, 1, 7));
                Assert.Equal(rescode.err_invalid_branch_direction, e.Code);
                // Only indices 0 to 2 exist.
                e = Assert.Throws<Error>(() => task.putvartype(3, variabletype.type_int));
                Assert.Equal(rescode.err_index_is_too_large, e.Code);
            }
        }

        [Fact]
        public void ResizeCommitAndMemoryUse()
        {
            using (var env = new Env())
            using (var task = new Task(env, 0, 0))
            {
                env.init();
                task.resizetask(100, 100, -1, -1, -1);
                task.commitchanges();
                task.checkmem("TaskTests.cs", 1);
                task.getmemusage(out long used0, out long max0);
                // The largest use so far can never be below the current use.
                Assert.True(used0 > 0 && max0 >= used0);
                task.appendvars(1000);
                task.getmemusage(out long used1, out long max1);
                // A thousand more variables raise the current use.
                Assert.True(used1 > used0 && max1 >= used1);
                // Removing gives memory back, but the largest use so far stays.
                int[] all = new int[1000];
                for (int j = 0; j < all.Length; j++) all[j] = j;
                task.removevars(all);
                task.getmemusage(out long used2, out long max2);
                Assert.True(used2 < used1);
                Assert.Equal(max1, max2);
            }
        }

        [Fact]
        public void ParametersByIndexAndByName()
        {
            // GetTempFileName creates an empty file, so the first appendstat below adds the only
            // line in it.
            string path = Path.GetTempFileName();
            using (var env = new Env())
            using (var task = new Task(env, 0, 0))
            {
                env.init();
                // The string parameters are seen in the statistics line: its file, key and name.
                task.putstrparam(sparam.stat_file_name, path);
                task.putparam("MSK_SPAR_STAT_KEY", "k1");
                task.putnastrparam("MSK_SPAR_STAT_NAME", "n1");
                task.appendstat();
                Assert.Contains("key=k1 name=n1", File.ReadAllText(path));
                // setdefaults empties the file name, so no more lines are written.
                task.setdefaults();
                task.appendstat();
                // The file still holds the single line from the first appendstat.
                Assert.Single(File.ReadAllLines(path));

                // The same parameter is set by enum and then by name, so the later value of 10 is
                // the one that stays.
                task.putintparam(iparam.log, 0);
                task.putnaintparam("MSK_IPAR_LOG", 10);
                task.putnadouparam("MSK_DPAR_OPTIMIZER_MAX_TIME", 100.0);
                // A string value can be a symbolic constant name as well as a number.
                task.putparam("MSK_IPAR_LOG_EXPAND", "MSK_ONOFFKEY_ON");
                task.putparam("MSK_DPAR_OPTIMIZER_MAX_TIME", "1e3");

                // Unknown parameter names are rejected with their own code.
                var e = Assert.Throws<Error>(() => task.putparam("MSK_IPAR_NO_SUCH_THING", "1"));
                Assert.Equal(rescode.err_param_name, e.Code);
                // An integer parameter rejects text that is not a valid value.
                e = Assert.Throws<Error>(() => task.putparam("MSK_IPAR_LOG", "much"));
                Assert.Equal(rescode.err_param_value_str, e.Code);
                // Trailing characters after a number make the whole string invalid.
                e = Assert.Throws<Error>(() => task.putparam("MSK_DPAR_OPTIMIZER_MAX_TIME", "1e3s"));
                Assert.Equal(rescode.err_param_value_str, e.Code);
                // Each typed setter checks that the name belongs to a parameter of its own type.
                e = Assert.Throws<Error>(() => task.putnaintparam("MSK_DPAR_OPTIMIZER_MAX_TIME", 1));
                Assert.Equal(rescode.err_param_name_int, e.Code);
                e = Assert.Throws<Error>(() => task.putnadouparam("MSK_IPAR_LOG", 1.0));
                Assert.Equal(rescode.err_param_name_dou, e.Code);
                e = Assert.Throws<Error>(() => task.putnastrparam("MSK_IPAR_LOG", "1"));
                Assert.Equal(rescode.err_param_name_str, e.Code);
                // A cast enum value outside the parameter range is refused by index.
                e = Assert.Throws<Error>(() => task.putintparam((iparam)100000, 1));
                Assert.Equal(rescode.err_param_index, e.Code);
            }
            File.Delete(path);
        }

        [Fact]
        public void CodesToTextAndBack()
        {
            using (var env = new Env())
            using (var task = new Task(env, 0, 0))
            {
                env.init();
                // The builder starts with text so the exact comparisons below show that each call
                // replaces the contents instead of appending.
                var str = new StringBuilder("old");
                // Every stakey value must survive the trip to text and back to the same value.
                foreach (stakey sk in Enum.GetValues<stakey>())
                {
                    task.sktostr(sk, str);
                    task.strtosk(str.ToString(), out int back);
                    Assert.Equal(sk, (stakey)back);
                }
                task.sktostr(stakey.low, str);
                Assert.Equal("low", str.ToString());
                task.solstatostr(solsta.near_optimal, str);
                Assert.Equal("near_optimal", str.ToString());
                task.prostatostr(prosta.prim_infeas, str);
                Assert.Equal("prim_infeas", str.ToString());
                task.probtypetostr(problemtype.qcqo, str);
                Assert.Equal("qcqo", str.ToString());
                task.strtoconetype("rquad", out conetype ct);
                Assert.Equal(conetype.rquad, ct);

                // Unknown text fails with a code of its own instead of giving a default.
                var e = Assert.Throws<Error>(() => task.strtosk("sideways", out int sk));
                Assert.Equal(rescode.err_inv_sk_str, e.Code);
                e = Assert.Throws<Error>(() => task.strtoconetype("cube", out conetype c));
                Assert.Equal(rescode.err_inv_cone_type_str, e.Code);
                // 42 is not one of the stakey values.
                e = Assert.Throws<Error>(() => task.sktostr((stakey)42, str));
                Assert.Equal(rescode.err_inv_sk, e.Code);
            }
        }
    }
}
