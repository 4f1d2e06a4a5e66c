using System;

namespace evnerel
{
    public partial class Task
    {
        /// <summary>
        /// Obtains the $xc$-vector for the current solution.
        /// </summary>
        public void getxc(
            soltype    whichsol , 
            double[]   xc       
        )
        {
        
        
        // Locking on the task serializes calls on the same object, so the count read below and the
        // native call that uses it see the same number of constraints.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            int    numcon_;
            
            
            // Nulls are rejected here rather than passed on, so a missing output array gives a
            // managed exception before any native call.
            if(xc==null){ throw new NullArrayException("Array argument \"xc\" may not be null"); }
            
            
            // The native call fills one entry per constraint, so the constraint count is read
            // first to size-check the caller's array.
            res_ = MSK_XX_getnumcon(task_handle_, out numcon_);
            // If the count query fails this throws, so numcon_ is never used when the call did not
            // set it.
            handle_res(res_);
            
            // Only a too-short array is rejected; a longer one is accepted and entries past
            // numcon_ are left as they were. For example, with 10 constraints an array of 12
            // passes and an array of 9 throws.
            if(numcon_>xc.Length){ throw new ArrayLengthException("getxc","xc"); }
            
            
            // The check above must stay before this call, because the native side writes numcon_
            // values into the managed array.
            res_ = MSK_XX_getxc(task_handle_,whichsol,xc);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Obtains $xx$-vector for the current solution.
        /// </summary>
        public void getxx(
            soltype    whichsol , 
            double[]   xx       
        )
        {
        
        
        // Serializes access to the task so the variable count and the fill below agree.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            int    numvar_;
            
            
            if(xx==null){ throw new NullArrayException("Array argument \"xx\" may not be null"); }
            
            
            // One entry is written per scalar variable, so the variable count sizes the array
            // check.
            res_ = MSK_XX_getnumvar(task_handle_, out numvar_);
            handle_res(res_);
            
            // Arrays longer than numvar_ are accepted; only a shorter one is rejected before the
            // native write.
            if(numvar_>xx.Length){ throw new ArrayLengthException("getxx","xx"); }
            
            
            res_ = MSK_XX_getxx(task_handle_,whichsol,xx);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Obtains $y$-vector for the current solution. Please note that CPLEX format
        /// convention is employed.
        /// </summary>
        public void gety(
            soltype    whichsol ,   // Which solution.
            double[]   y       
        )
        {
        
        
        // Serializes access so the constraint count and the fill below see the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            int    numcon_;
            
            
            if(y==null){ throw new NullArrayException("Array argument \"y\" may not be null"); }
            
            
            // y has one entry per constraint, so its minimum length is the constraint count.
            res_ = MSK_XX_getnumcon(task_handle_, out numcon_);
            handle_res(res_);
            
            // A shorter array would be written past its end by the native call, so it is rejected
            // here.
            if(numcon_>y.Length){ throw new ArrayLengthException("gety","y"); }
            
            
            res_ = MSK_XX_gety(task_handle_,whichsol,y);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Obtains the $slc$-vector for the current solution.
        /// </summary>
        public void getslc(
            soltype    whichsol ,  // Which solution.
            double[]   slc	   
        )
        {
        
        
        // Serializes access to the task for the count read and the fill.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            int    numcon_;
            
            
            if(slc==null){ throw new NullArrayException("Array argument \"slc\" may not be null"); }
            
            
            // slc is sized by the number of constraints.
            res_ = MSK_XX_getnumcon(task_handle_, out numcon_);
            handle_res(res_);
            
            // Extra trailing entries are allowed; fewer than numcon_ throws.
            if(numcon_>slc.Length){ throw new ArrayLengthException("getslc","slc"); }
            
            
            res_ = MSK_XX_getslc(task_handle_,whichsol,slc);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Obtains the $suc$-vector for the current solution.
        /// </summary>
        public void getsuc(
            soltype    whichsol ,  // Which solution.
            double[]   suc	   
        )
        {
        
        
        // Serializes access to the task for the count read and the fill.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            int    numcon_;
            
            
            if(suc==null){ throw new NullArrayException("Array argument \"suc\" may not be null"); }
            
            
            // suc is sized by the number of constraints.
            res_ = MSK_XX_getnumcon(task_handle_, out numcon_);
            handle_res(res_);
            
            // Extra trailing entries are allowed; fewer than numcon_ throws.
            if(numcon_>suc.Length){ throw new ArrayLengthException("getsuc","suc"); }
            
            
            res_ = MSK_XX_getsuc(task_handle_,whichsol,suc);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Obtains the $slx$-vector for the current solution.
        /// </summary>
        public void getslx(
            soltype    whichsol ,  // Which solution.
            double[]   slx	   
        )
        {
        
        
        // Serializes access to the task for the count read and the fill.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            int    numvar_;
            
            
            if(slx==null){ throw new NullArrayException("Array argument \"slx\" may not be null"); }
            
            
            // slx is sized by the number of scalar variables.
            res_ = MSK_XX_getnumvar(task_handle_, out numvar_);
            handle_res(res_);
            
            // Extra trailing entries are allowed; fewer than numvar_ throws.
            if(numvar_>slx.Length){ throw new ArrayLengthException("getslx","slx"); }
            
            
            res_ = MSK_XX_getslx(task_handle_,whichsol,slx);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Obtains the $sux$-vector for the current solution.
        /// </summary>
        public void getsux(
            soltype    whichsol ,  // Which solution.
            double[]   sux	   
        )
        {
        
        
        // Serializes access to the task for the count read and the fill.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            int    numvar_;
            
            
            if(sux==null){ throw new NullArrayException("Array argument \"sux\" may not be null"); }
            
            
            // sux is sized by the number of scalar variables.
            res_ = MSK_XX_getnumvar(task_handle_, out numvar_);
            handle_res(res_);
            
            // Extra trailing entries are allowed; fewer than numvar_ throws.
            if(numvar_>sux.Length){ throw new ArrayLengthException("getsux","sux"); }
            
            
            res_ = MSK_XX_getsux(task_handle_,whichsol,sux);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Obtains the $snx$-vector for the current solution.
        /// </summary>
        public void getsnx(
            soltype    whichsol ,  // Which solution.
            double[]   snx	   
        )
        {
        
        
        // Serializes access to the task for the count read and the fill.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            int    numvar_;
            
            
            if(snx==null){ throw new NullArrayException("Array argument \"snx\" may not be null"); }
            
            
            // snx is sized by the number of scalar variables.
            res_ = MSK_XX_getnumvar(task_handle_, out numvar_);
            handle_res(res_);
            
            // Extra trailing entries are allowed; fewer than numvar_ throws.
            if(numvar_>snx.Length){ throw new ArrayLengthException("getsnx","snx"); }
            
            
            res_ = MSK_XX_getsnx(task_handle_,whichsol,snx);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Obtains the $skc$-vector for the current solution.
        /// </summary>
        public void getskcslice(
            soltype     whichsol ,  // Which solution.
            int         first    ,  // Index of first element in the sequence.
            int         last     ,  // Index of last element in the sequence plus one.
            stakey[]    skc	     
        )
        {
        
        
        // Serializes slice reads against other calls on the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            
            
            // The length check runs only when an array is given; the range itself is passed on
            // unchanged.
            if(skc!=null){
               // The slice is half-open, so it holds last minus first entries. For example,
               // first 3 and last 8 give 5 keys, and skc needs at least 5 elements.
               // When last is below first the difference is negative and never exceeds the length,
               // so judging the range is left to the native call.
               if(last-first>skc.Length){ throw new ArrayLengthException("getskcslice","skc"); }
            }
            
            // handle_res turns a failing result code, such as one for a range the task does not
            // have, into an exception.
            res_ = MSK_XX_getskcslice(task_handle_,whichsol,first,last,skc);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Obtains the $skx$-vector for the current solution.
        /// </summary>
        public void getskxslice(
            soltype     whichsol ,  // Which solution.
            int         first    ,  // Index of first element in the sequence.
            int         last     ,  // Index of last element in the sequence plus one.
            stakey[]    skx	     
        )
        {
        
        
        // Serializes slice reads against other calls on the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            
            
            if(skx!=null){
               // Half-open range, so the entry count is last minus first; for example, 0 to 4
               // needs 4 keys.
               // Only the array length is checked here; whether first and last lie inside the
               // variable range is decided by the native call.
               if(last-first>skx.Length){ throw new ArrayLengthException("getskxslice","skx"); }
            }
            
            res_ = MSK_XX_getskxslice(task_handle_,whichsol,first,last,skx);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Obtains a sequence of $xc$-vector for the current solution.
        /// </summary>
        public void getxcslice(
            soltype    whichsol,
            int        first   ,  // Index of first element in the sequence.
            int        last    ,  // Index of last element in the sequence plus one.
            double[]   xc       
        )
        {
        
        
        // Serializes slice reads against other calls on the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            
            
            if(xc!=null){
               // Entry count of the half-open range; first 2 and last 7 need an xc of at
               // least 5.
               // The array is filled from index 0, so its length is compared with the slice size,
               // not with last.
               if(last-first>xc.Length){ throw new ArrayLengthException("getxcslice","xc"); }
            }
            
            res_ = MSK_XX_getxcslice(task_handle_,whichsol,first,last,xc);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Obtains a sequence of $xx$-vector for the current solution.
        /// </summary>
        public void getxxslice(
            soltype    whichsol,
            int        first   ,  // Index of first element in the sequence.
            int        last    ,  // Index of last element in the sequence plus one.
            double[]   xx       
        )
        {
        
        
        // Serializes slice reads against other calls on the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            
            
            if(xx!=null){
               // Entry count of the half-open range [first, last).
               // Compared with the slice size because the slice lands at the start of xx; a longer
               // array keeps its tail.
               if(last-first>xx.Length){ throw new ArrayLengthException("getxxslice","xx"); }
            }
            
            res_ = MSK_XX_getxxslice(task_handle_,whichsol,first,last,xx);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Obtains a sequence of $y$-vector for the current solution. Please note that
        /// CPLEX convention is used.
        /// </summary>
        public void getyslice(
            soltype    whichsol,
            int        first   ,    // Index of first element in the sequence.
            int        last    ,    // Index of last element in the sequence plus one.
            double[]   y	       
        )
        {
        
        
        // Serializes slice reads against other calls on the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            
            
            if(y!=null){
               // Entry count of the half-open range of constraints.
               // Only a too-short array is rejected; the index range is checked by the native
               // call.
               if(last-first>y.Length){ throw new ArrayLengthException("getyslice","y"); }
            }
            
            res_ = MSK_XX_getyslice(task_handle_,whichsol,first,last,y);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Obtains the $slc$ slice of the current solution.
        /// </summary>
        public void getslcslice(
            soltype    whichsol ,  // Which solution.
            int        first    ,  // Index of first element in the sequence.
            int        last     ,  // Index of last element in the sequence plus one.
            double[]   slc	   
        )
        {
        
        
        // Serializes slice reads against other calls on the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            
            
            if(slc!=null){
               // Entry count of the half-open range of constraints.
               // Only a too-short array is rejected here.
               if(last-first>slc.Length){ throw new ArrayLengthException("getslcslice","slc"); }
            }
            
            res_ = MSK_XX_getslcslice(task_handle_,whichsol,first,last,slc);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Obtains the $suc$ slice of the current solution.
        /// </summary>
        public void getsucslice(
            soltype    whichsol ,  // Which solution.
            int        first    ,  // Index of first element in the sequence.
            int        last     ,  // Index of last element in the sequence plus one.
            double[]   suc	   
        )
        {
        
        
        // Serializes slice reads against other calls on the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            
            
            if(suc!=null){
               // Entry count of the half-open range of constraints.
               // Only a too-short array is rejected here.
               if(last-first>suc.Length){ throw new ArrayLengthException("getsucslice","suc"); }
            }
            
            res_ = MSK_XX_getsucslice(task_handle_,whichsol,first,last,suc);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Obtains the $slx$ slice of the current solution.
        /// </summary>
        public void getslxslice(
            soltype    whichsol ,  // Which solution.
            int        first    ,  // Index of first element in the sequence.
            int        last     ,  // Index of last element in the sequence plus one.
            double[]   slx	   
        )
        {
        
        
        // Serializes slice reads against other calls on the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            
            
            if(slx!=null){
               // Entry count of the half-open range of variables.
               // Only a too-short array is rejected here.
               if(last-first>slx.Length){ throw new ArrayLengthException("getslxslice","slx"); }
            }
            
            res_ = MSK_XX_getslxslice(task_handle_,whichsol,first,last,slx);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Obtains the $sux$ slice of the current solution.
        /// </summary>
        public void getsuxslice(
            soltype    whichsol ,
            int        first    ,  // Index of first element in the sequence.
            int        last     ,  // Index of last element in the sequence plus one.
            double[]   sux	   
        )
        {
        
        
        // Serializes slice reads against other calls on the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            
            
            if(sux!=null){
               // Entry count of the half-open range of variables.
               // Only a too-short array is rejected here.
               if(last-first>sux.Length){ throw new ArrayLengthException("getsuxslice","sux"); }
            }
            
            res_ = MSK_XX_getsuxslice(task_handle_,whichsol,first,last,sux);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Obtains the $snx$ slice of the current solution.
        /// </summary>
        public void getsnxslice(
            soltype    whichsol ,  // Which solution
            int        first    ,  // Index of first element in the sequence.
            int        last     ,  // Index of last element in the sequence plus one.
            double[]   snx	   
        )
        {
        
        
        // Serializes slice reads against other calls on the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            
            
            if(snx!=null){
               // Entry count of the half-open range of variables.
               // Only a too-short array is rejected here.
               if(last-first>snx.Length){ throw new ArrayLengthException("getsnxslice","snx"); }
            }
            
            res_ = MSK_XX_getsnxslice(task_handle_,whichsol,first,last,snx);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Obtains one barx-variable as a dense vector.
        /// </summary>
        public void getbarxj(
            soltype    whichsol ,  // Which solution.
            int        j        ,  // Index of the semidefinite variable.
            double[]   barxj    
        )
        {
        
        
        // Serializes access so the block length and the fill refer to the same semidefinite
        // variable state.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            long    lenbarvarj_;
            
            
            if(barxj==null){ throw new NullArrayException("Array argument \"barxj\" may not be null"); }
            
            if(barxj!=null){
                                
                            
                            // The needed length depends on j, so it is queried per call; an
                            // invalid j makes this call fail and throw before any data is written.
                            res_ = MSK_XX_getlenbarvarj(task_handle_,j,out lenbarvarj_);
                            handle_res(res_);
                            
               // The length is a long and is compared with the int array length widened to long,
               // so a very large block cannot wrap the comparison.
               if(lenbarvarj_>barxj.Length){ throw new ArrayLengthException("getbarxj","barxj"); }
            }
            
            // Writes the whole block for variable j into barxj starting at index 0.
            res_ = MSK_XX_getbarxj(task_handle_,whichsol,j,barxj);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Obtains one bars-variable as a dense vector.
        /// </summary>
        public void getbarsj(
            soltype    whichsol ,  // Which solution.
            int        j        ,  // Index of the semidefinite variable.
            double[]   barsj    
        )
        {
        
        
        // Serializes access so the block length and the fill refer to the same state.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            long    lenbarvarj_;
            
            
            if(barsj==null){ throw new NullArrayException("Array argument \"barsj\" may not be null"); }
            
            if(barsj!=null){
                                
                            
                            // The length of block j is queried per call; an invalid j throws here.
                            res_ = MSK_XX_getlenbarvarj(task_handle_,j,out lenbarvarj_);
                            handle_res(res_);
                            
               // Long comparison against the widened array length; a shorter array is rejected
               // before the native write.
               if(lenbarvarj_>barsj.Length){ throw new ArrayLengthException("getbarsj","barsj"); }
            }
            
            res_ = MSK_XX_getbarsj(task_handle_,whichsol,j,barsj);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Sets the status keys for the constraints.
        /// </summary>
        public void putskc(
            soltype     whichsol ,  // Which solution.
            stakey[]    skc	     
        )
        {
        
        
        // Serializes the count read and the write of status keys.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            int    numcon_;
            
            
            if(skc==null){ throw new NullArrayException("Array argument \"skc\" may not be null"); }
            
            
            // One key is read from skc per constraint, so the constraint count sets the minimum
            // length.
            res_ = MSK_XX_getnumcon(task_handle_, out numcon_);
            handle_res(res_);
            
            // The native call reads numcon_ keys, so a shorter array is rejected; extra keys are
            // ignored.
            if(numcon_>skc.Length){ throw new ArrayLengthException("putskc","skc"); }
            
            
            res_ = MSK_XX_putskc(task_handle_,whichsol,skc);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Sets the status keys for the scalar variables.
        /// </summary>
        public void putskx(
            soltype     whichsol ,  // Which solution.
            stakey[]    skx	     
        )
        {
        
        
        // Serializes the count read and the write of status keys.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            int    numvar_;
            
            
            if(skx==null){ throw new NullArrayException("Array argument \"skx\" may not be null"); }
            
            
            // One key is read per scalar variable.
            res_ = MSK_XX_getnumvar(task_handle_, out numvar_);
            handle_res(res_);
            
            // The native call reads numvar_ keys, so a shorter array is rejected.
            if(numvar_>skx.Length){ throw new ArrayLengthException("putskx","skx"); }
            
            
            res_ = MSK_XX_putskx(task_handle_,whichsol,skx);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Sets the $xc$-vector for the current solution.  Please note that the $x$
        /// solution may contain more information than just $xc$ and $xx$.
        /// </summary>
        public void putxc(
            soltype    whichsol,  // Which solution.
            double[]   xc       
        )
        {
        
        
        // Serializes the count read and the write.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            int    numcon_;
            
            
            if(xc==null){ throw new NullArrayException("Array argument \"xc\" may not be null"); }
            
            
            // xc supplies one value per constraint.
            res_ = MSK_XX_getnumcon(task_handle_, out numcon_);
            handle_res(res_);
            
            // A shorter array would be read past its end by the native call, so it is rejected
            // first.
            if(numcon_>xc.Length){ throw new ArrayLengthException("putxc","xc"); }
            
            
            res_ = MSK_XX_putxc(task_handle_,whichsol,xc);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Sets the $xx$-vector for the current solution. Please note that the $x$
        /// solution may contain more information than just $xc$ and $xx$.
        /// </summary>
        public void putxx(
            soltype    whichsol,  // Which solution.
            double[]   xx       
        )
        {
        
        
        // Serializes the count read and the write.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            int    numvar_;
            
            
            if(xx==null){ throw new NullArrayException("Array argument \"xx\" may not be null"); }
            
            
            // xx supplies one value per scalar variable.
            res_ = MSK_XX_getnumvar(task_handle_, out numvar_);
            handle_res(res_);
            
            // Fewer than numvar_ values throws; extra values are not read.
            if(numvar_>xx.Length){ throw new ArrayLengthException("putxx","xx"); }
            
            
            res_ = MSK_XX_putxx(task_handle_,whichsol,xx);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Sets the $y$-vector for the current solution. Please note that CPLEX
        /// convention is used.
        /// </summary>
        public void puty(
            soltype    whichsol ,  // Which solution.
            double[]   y        
        )
        {
        
        
        // Serializes the count read and the write.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            int    numcon_;
            
            
            if(y==null){ throw new NullArrayException("Array argument \"y\" may not be null"); }
            
            
            // y supplies one value per constraint.
            res_ = MSK_XX_getnumcon(task_handle_, out numcon_);
            handle_res(res_);
            
            // Fewer than numcon_ values throws.
            if(numcon_>y.Length){ throw new ArrayLengthException("puty","y"); }
            
            
            res_ = MSK_XX_puty(task_handle_,whichsol,y);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Sets the lower limit on the activities in the constraints for a given
        /// solution.
        /// </summary>
        public void putslc(
            soltype    whichsol,
            double[]   slc      
        )
        {
        
        
        // Serializes the count read and the write.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            int    numcon_;
            
            
            if(slc==null){ throw new NullArrayException("Array argument \"slc\" may not be null"); }
            
            
            // slc supplies one value per constraint.
            res_ = MSK_XX_getnumcon(task_handle_, out numcon_);
            handle_res(res_);
            
            // Fewer than numcon_ values throws.
            if(numcon_>slc.Length){ throw new ArrayLengthException("putslc","slc"); }
            
            
            res_ = MSK_XX_putslc(task_handle_,whichsol,slc);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Sets the upper limit on the activities in the constraints for a given
        /// solution.
        /// </summary>
        public void putsuc(
            soltype    whichsol,
            double[]   suc      
        )
        {
        
        
        // Serializes the count read and the write.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            int    numcon_;
            
            
            if(suc==null){ throw new NullArrayException("Array argument \"suc\" may not be null"); }
            
            
            // suc supplies one value per constraint.
            res_ = MSK_XX_getnumcon(task_handle_, out numcon_);
            handle_res(res_);
            
            // Fewer than numcon_ values throws.
            if(numcon_>suc.Length){ throw new ArrayLengthException("putsuc","suc"); }
            
            
            res_ = MSK_XX_putsuc(task_handle_,whichsol,suc);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Sets the lower limit on the active set for the scalar variables.
        /// </summary>
        public void putslx(
            soltype    whichsol ,  // Which solution.
            double[]   slx	   
        )
        {
        
        
        // Serializes the count read and the write.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            int    numvar_;
            
            
            if(slx==null){ throw new NullArrayException("Array argument \"slx\" may not be null"); }
            
            
            // slx supplies one value per scalar variable.
            res_ = MSK_XX_getnumvar(task_handle_, out numvar_);
            handle_res(res_);
            
            // Fewer than numvar_ values throws.
            if(numvar_>slx.Length){ throw new ArrayLengthException("putslx","slx"); }
            
            
            res_ = MSK_XX_putslx(task_handle_,whichsol,slx);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Sets the upper limit on the active set for the scalar variables.
        /// </summary>
        public void putsux(
            soltype    whichsol ,  // Which solution.
            double[]   sux	   
        )
        {
        
        
        // Serializes the count read and the write.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            int    numvar_;
            
            
            if(sux==null){ throw new NullArrayException("Array argument \"sux\" may not be null"); }
            
            
            // sux supplies one value per scalar variable.
            res_ = MSK_XX_getnumvar(task_handle_, out numvar_);
            handle_res(res_);
            
            // Fewer than numvar_ values throws.
            if(numvar_>sux.Length){ throw new ArrayLengthException("putsux","sux"); }
            
            
            res_ = MSK_XX_putsux(task_handle_,whichsol,sux);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Sets the variable dual vector for a solution.
        /// </summary>
        public void putsnx(
            soltype    whichsol ,   // Which solution.
            double[]   sux	       
        )
        {
        
        
        // Serializes the count read and the write.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            int    numvar_;
            
            
            if(sux==null){ throw new NullArrayException("Array argument \"sux\" may not be null"); }
            
            
            // The array passed on to the native call supplies one value per scalar variable.
            res_ = MSK_XX_getnumvar(task_handle_, out numvar_);
            handle_res(res_);
            
            if(numvar_>sux.Length){ throw new ArrayLengthException("putsnx","sux"); }
            
            
            res_ = MSK_XX_putsnx(task_handle_,whichsol,sux);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Sets the skc-vector for a solution.
        /// </summary>
        public void putskcslice(
            soltype     whichsol ,  // Which solution
            int         first    ,  // Index of first constraint in the slice.
            int         last     ,  // Index of last constraint in the slice plus one.
            stakey[]    skc	     
        )
        {
        
        
        // Serializes slice writes against other calls on the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            
            
            // The length check runs only when an array is given; the range is passed on unchanged.
            if(skc!=null){
               // Keys are read for the half-open range, so last minus first of them are
               // needed; first 5 and last 9 need 4.
               // The keys are taken from the start of skc, so its length is compared with the
               // slice size.
               if(last-first>skc.Length){ throw new ArrayLengthException("putskcslice","skc"); }
            }
            
            res_ = MSK_XX_putskcslice(task_handle_,whichsol,first,last,skc);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Sets the skx-vector for a solution.
        /// </summary>
        public void putskxslice(
            soltype     whichsol ,  // Which solution
            int         first    ,  // Index of first variable in the slice.
            int         last     ,  // Index of last variable in the slice plus one.
            stakey[]    skx	     
        )
        {
        
        
        // Serializes slice writes against other calls on the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            
            
            if(skx==null){ throw new NullArrayException("Array argument \"skx\" may not be null"); }
            
            if(skx!=null){
               // Keys needed for the half-open range [first, last).
               // Only a too-short array is rejected; the range is judged by the native call.
               if(last-first>skx.Length){ throw new ArrayLengthException("putskxslice","skx"); }
            }
            
            res_ = MSK_XX_putskxslice(task_handle_,whichsol,first,last,skx);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Sets a sequence of $xc$-vector for a specific solution.
        /// </summary>
        public void putxcslice(
            soltype    whichsol,
            int        first   ,    // Index of the first xc-variable.
            int        last    ,    // Index of the last xc variable plus one.
            double[]   xc	       
        )
        {
        
        
        // Serializes slice writes against other calls on the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            
            
            if(xc==null){ throw new NullArrayException("Array argument \"xc\" may not be null"); }
            
            if(xc!=null){
               // Values needed for the half-open range; first 0 and last 3 read xc[0] to
               // xc[2].
               // A negative difference passes this check, leaving the range itself to the native
               // call.
               if(last-first>xc.Length){ throw new ArrayLengthException("putxcslice","xc"); }
            }
            
            res_ = MSK_XX_putxcslice(task_handle_,whichsol,first,last,xc);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Sets a sequence of $xx$-vector for a specific solution.
        /// </summary>
        public void putxxslice(
            soltype    whichsol,
            int        first   ,  // Index of the first xx-variable in the slice.
            int        last    ,  // Index of the last xx-variable plus one.
            double[]   xx	       
        )
        {
        
        
        // Serializes slice writes against other calls on the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            
            
            if(xx==null){ throw new NullArrayException("Array argument \"xx\" may not be null"); }
            
            if(xx!=null){
               // Values needed for the half-open range [first, last).
               // Only a too-short array is rejected here.
               if(last-first>xx.Length){ throw new ArrayLengthException("putxxslice","xx"); }
            }
            
            res_ = MSK_XX_putxxslice(task_handle_,whichsol,first,last,xx);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Sets a sequence of $y$-vector for a specific solution. Please note that
        /// CPLEX format convention is employed.
        /// </summary>
        public void putyslice(
            soltype    whichsol,
            int        first   ,    // Index of the first y-variable in the slice.
            int        last    ,    // Index of the last y-variable plus one.
            double[]   y	       
        )
        {
        
        
        // Serializes slice writes against other calls on the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            
            
            if(y==null){ throw new NullArrayException("Array argument \"y\" may not be null"); }
            
            if(y!=null){
               // Values needed for the half-open range of constraints.
               // Only a too-short array is rejected here.
               if(last-first>y.Length){ throw new ArrayLengthException("putyslice","y"); }
            }
            
            res_ = MSK_XX_putyslice(task_handle_,whichsol,first,last,y);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Sets a slice of the $slc$ vector in the solution.
        /// </summary>
        public void putslcslice(
            soltype    whichsol ,  // Which solution.
            int        first    ,  // Index of first constraint.
            int        last     ,  // Index of last constraint plus one.
            double[]   slc	   
        )
        {
        
        
        // Serializes slice writes against other calls on the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            
            
            if(slc==null){ throw new NullArrayException("Array argument \"slc\" may not be null"); }
            
            if(slc!=null){
               // Values needed for the half-open range of constraints.
               // Only a too-short array is rejected here.
               if(last-first>slc.Length){ throw new ArrayLengthException("putslcslice","slc"); }
            }
            
            res_ = MSK_XX_putslcslice(task_handle_,whichsol,first,last,slc);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Sets a slice of the $suc$ vector in the solution.
        /// </summary>
        public void putsucslice(
            soltype    whichsol ,  // Which solution.
            int        first    ,  // Index of first constraint.
            int        last     ,  // Index of last constraint plus one.
            double[]   suc	   
        )
        {
        
        
        // Serializes slice writes against other calls on the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            
            
            if(suc==null){ throw new NullArrayException("Array argument \"suc\" may not be null"); }
            
            if(suc!=null){
               // Values needed for the half-open range of constraints.
               // Only a too-short array is rejected here.
               if(last-first>suc.Length){ throw new ArrayLengthException("putsucslice","suc"); }
            }
            
            res_ = MSK_XX_putsucslice(task_handle_,whichsol,first,last,suc);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Sets a slice of the $slx$ vector in the solution.
        /// </summary>
        public void putslxslice(
            soltype    whichsol ,  // Which solution.
            int        first    ,  // Index of first variable.
            int        last     ,  // Index of last variable plus one.
            double[]   slx	   
        )
        {
        
        
        // Serializes slice writes against other calls on the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            
            
            if(slx==null){ throw new NullArrayException("Array argument \"slx\" may not be null"); }
            
            if(slx!=null){
               // Values needed for the half-open range of variables.
               // Only a too-short array is rejected here.
               if(last-first>slx.Length){ throw new ArrayLengthException("putslxslice","slx"); }
            }
            
            res_ = MSK_XX_putslxslice(task_handle_,whichsol,first,last,slx);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Sets a slice of the $sux$ vector in the solution.
        /// </summary>
        public void putsuxslice(
            soltype    whichsol ,  // Which solution.
            int        first    ,  // Index of first variable.
            int        last     ,  // Index of last variable plus one.
            double[]   sux	   
        )
        {
        
        
        // Serializes slice writes against other calls on the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            
            
            if(sux==null){ throw new NullArrayException("Array argument \"sux\" may not be null"); }
            
            if(sux!=null){
               // Values needed for the half-open range of variables.
               // Only a too-short array is rejected here.
               if(last-first>sux.Length){ throw new ArrayLengthException("putsuxslice","sux"); }
            }
            
            res_ = MSK_XX_putsuxslice(task_handle_,whichsol,first,last,sux);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Sets a slice of the $snx$ vector in the solution.
        /// </summary>
        public void putsnxslice(
            soltype    whichsol ,  // Which solution.
            int        first    ,  // Index of first variable.
            int        last     ,  // Index of last variable plus one.
            double[]   snx	   
        )
        {
        
        
        // Serializes slice writes against other calls on the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            
            
            if(snx==null){ throw new NullArrayException("Array argument \"snx\" may not be null"); }
            
            if(snx!=null){
               // Values needed for the half-open range of variables.
               // Only a too-short array is rejected here.
               if(last-first>snx.Length){ throw new ArrayLengthException("putsnxslice","snx"); }
            }
            
            res_ = MSK_XX_putsnxslice(task_handle_,whichsol,first,last,snx);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Sets one element in the barx-vector in the solution. Please note that the
        /// format of the element given in lower triangular form and stored columnwisey.
        /// </summary>
        public void putbarxj(
            soltype    whichsol ,    // Which solution.
            int        j        ,    // Index of the semidefinite variable.
            double[]   barxj	       
        )
        {
        
        
        // Serializes access so the block length and the write refer to the same state.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            long    lenbarvarj_;
            
            
            if(barxj==null){ throw new NullArrayException("Array argument \"barxj\" may not be null"); }
            
            if(barxj!=null){
                                
                            
                            // The block length depends on j and is queried per call; an invalid j
                            // throws before anything is written.
                            res_ = MSK_XX_getlenbarvarj(task_handle_,j,out lenbarvarj_);
                            handle_res(res_);
                            
               // The native call reads the whole block, so barxj must hold at least lenbarvarj_
               // values; the comparison is done in long.
               if(lenbarvarj_>barxj.Length){ throw new ArrayLengthException("putbarxj","barxj"); }
            }
            
            res_ = MSK_XX_putbarxj(task_handle_,whichsol,j,barxj);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Sets one element in the bars-vector in the solution. Please note that the
        /// format of the element given in lower triangular form and stored columnwisey.
        /// </summary>
        public void putbarsj(
            soltype    whichsol ,     // Which solution.
            int        j        ,     // Index of the semidefinite variable.
            double[]   barsj	        
        )
        {
        
        
        // Serializes access so the block length and the write refer to the same state.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            long    lenbarvarj_;
            
            
            if(barsj==null){ throw new NullArrayException("Array argument \"barsj\" may not be null"); }
            
            if(barsj!=null){
                                
                            
                            // The block length depends on j; an invalid j throws here.
                            res_ = MSK_XX_getlenbarvarj(task_handle_,j,out lenbarvarj_);
                            handle_res(res_);
                            
               // barsj must hold the whole block; extra values are not read.
               if(lenbarvarj_>barsj.Length){ throw new ArrayLengthException("putbarsj","barsj"); }
            }
            
            res_ = MSK_XX_putbarsj(task_handle_,whichsol,j,barsj);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Obtains information about the solution. Please note that the correctness of
        /// the delivered information depends on the quality of the solution.
        /// </summary>
        public void getsolutioninf(
            soltype     whichsol ,  // Which solution.
            out prosta  prosta   ,  // Problem status.
            out solsta  solsta   ,  // Solution status.
            out double  primalobj,  // primal objective value corresponding to the solution.
            out double  maxpbi   ,  // Maximal primal bound infeasibility in the solution.
            out double  maxpcni  ,  // Maximal primal conic infeasibility in the solution.
            out double  maxpeqi  ,  // Maximal primal equality infeasibility in the solution.
            out double  maxinti  ,  // Maximal integer infeasibility in the solution.
            out double  dualobj  ,  // Dual objective value corresponding to the solution.
            out double  maxdbi   ,  // Maximal dual bound infeasibility in the solution.
            out double  maxdcni  ,  // Maximal dual conic infeasibility in the solution.
            out double  maxdeqi     // Maximal dual equality infeasibility in the solution.
        )
        {
        
        
        // No arrays are involved, so there is nothing to size-check; all outputs are set by the
        // single native call.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            
            // Every out parameter is passed straight through, so the native call assigns all
            // eleven values.
            res_ = MSK_XX_getsolutioninf(task_handle_,whichsol,out prosta,out solsta,out primalobj,out maxpbi,out maxpcni,out maxpeqi,out maxinti,out dualobj,out maxdbi,out maxdcni,out maxdeqi);
            // On a failing result code this throws, and the caller never sees the out values.
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Computes the violation of a primal solution associated with a set of
        /// constraints.
        /// </summary>
        public void getpviolcon(
            soltype    whichsol,
            int[]      sub     ,  // An array of indexes of constraint.
            double[]   viol       // The violation.
        )
        {
        
        
        // Serializes the violation computation against other calls on the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            // The number of requested indexes comes only from sub's length; it stays 0 if sub is
            // null, and the null check below then throws.
            int    num_ = 0;
            {//Verify consistent length of 'sub'
           // With only one array to match, the first branch always runs and takes sub.Length as
           // num_.
           bool len_ok_ = false;
           if(sub!=null){
            { 
                                                                                      
                                                                                      if(!len_ok_){
                                                                                        num_ = sub.Length;
                                                                                        len_ok_=true;
                                                                                      }else if (num_!=sub.Length){
                                                                                        throw new ArrayLengthException("getpviolcon","sub");
                                                                                      }
                                                                                    
            }
            }
            }
            
            if(sub==null){ throw new NullArrayException("Array argument \"sub\" may not be null"); }
            
            if(viol==null){ throw new NullArrayException("Array argument \"viol\" may not be null"); }
            
            // viol receives one violation per entry of sub; with 4 indexes it needs at least 4
            // elements.
            if(viol!=null){      
                
            if(num_>viol.Length){ throw new ArrayLengthException("getpviolcon","viol"); }
            }
            
            // num_ is passed along with sub, so the native call reads exactly sub.Length indexes.
            res_ = MSK_XX_getpviolcon(task_handle_,whichsol,num_,sub,viol);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Computes the violation of a primal solution associated with a set of
        /// variables.
        /// </summary>
        public void getpviolvar(
            soltype    whichsol,
            int[]      sub     ,  // An array of indexes of variables.
            double[]   viol       // The violation.
        )
        {
        
        
        // Serializes the violation computation against other calls on the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            // The index count comes from sub's length; it stays 0 if sub is null, and the null
            // check below throws.
            int    num_ = 0;
            {//Verify consistent length of 'sub'
           bool len_ok_ = false;
           if(sub!=null){
            { 
                                                                                      
                                                                                      if(!len_ok_){
                                                                                        num_ = sub.Length;
                                                                                        len_ok_=true;
                                                                                      }else if (num_!=sub.Length){
                                                                                        throw new ArrayLengthException("getpviolvar","sub");
                                                                                      }
                                                                                    
            }
            }
            }
            
            if(sub==null){ throw new NullArrayException("Array argument \"sub\" may not be null"); }
            
            if(viol==null){ throw new NullArrayException("Array argument \"viol\" may not be null"); }
            
            // viol needs one element per index in sub; more is allowed.
            if(viol!=null){      
                
            if(num_>viol.Length){ throw new ArrayLengthException("getpviolvar","viol"); }
            }
            
            // Exactly sub.Length indexes are passed to the native call.
            res_ = MSK_XX_getpviolvar(task_handle_,whichsol,num_,sub,viol);
            handle_res(res_);
        }
        
        }
        /// <summary>
        /// Computes the violation of a primal solution associated with a set of barx
        /// variables.
        /// </summary>
        public void getpviolbarvar(
            soltype    whichsol,
            int[]      sub     ,  // An array of slice indexes of barvariables.
            double[]   viol       // The violation.
        )
        {
        
        
        // Serializes the violation computation against other calls on the same task.
        lock (this) {
          
            
            
            rescode res_ = rescode.ok ;
            IntPtr    task_handle_ = Native ;
            // The index count comes from sub's length; it stays 0 if sub is null, and the null
            // check below throws.
            int    num_ = 0;
            {//Verify consistent length of 'sub'
           bool len_ok_ = false;
           if(sub!=null){
            { 
                                                                                      
                                                                                      if(!len_ok_){
                                                                                        num_ = sub.Length;
                                                                                        len_ok_=true;
                                                                                      }else if (num_!=sub.Length){
                                                                                        throw new ArrayLengthException("getpviolbarvar","sub");
                                                                                      }
                                                                                    
            }
            }
            }
            
            if(sub==null){ throw new NullArrayException("Array argument \"sub\" may not be null"); }
            
            if(viol==null){ throw new NullArrayException("Array argument \"viol\" may not be null"); }
            
            // viol needs one element per index in sub; an empty sub needs none.
            if(viol!=null){      
                
            if(num_>viol.Length){ throw new ArrayLengthException("getpviolbarvar","viol"); }
            }
            
            // Exactly sub.Length indexes are passed to the native call.
            res_ = MSK_XX_getpviolbarvar(task_handle_,whichsol,num_,sub,viol);
            handle_res(res_);
        }
        
        }
    }
}
