/*
 * Exposes one static RoutedCommand through ItemCommand and wraps it in a CommandBinding. That
 * binding's CanExecute handler always allows execution, and its Executed handler shows a fixed
 * message box.
 */
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Input;

namespace TrainBill
{
    public class FooCommand1
    {
        public static RoutedCommand TestPresnterCommand = new RoutedCommand("TestPresnterCommand", typeof(FooCommand1));  

        public ICommand ItemCommand
        {
            get
            {
                return TestPresnterCommand;
            }
        }
      

        public CommandBinding ItemCommandBinding
        {
            get
            {                
                // Every read of this property creates a new CommandBinding around the same shared
                // static command, so adding the property's value twice registers two bindings.
                return new CommandBinding(TestPresnterCommand,OnTestCommandExecuted , CanExecuteTestCommand);
            }
        }

        private void CanExecuteTestCommand(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void OnTestCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            MessageBox.Show("Test Module Command");
        }
         
    }          
}
